/*
 * A combo box that fills its drop-down with endpoint strings fetched from a server and filters
 * them as the user types. Setting Host loads APIDatas. Opening the list shows every entry, and
 * each text edit shows only the entries that contain the typed text.
 */
using Newtonsoft.Json.Linq;
using PRIRATIX.CodeGenerate.APIHelper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate
{
    public class ComboxAPI : ComboBox
    {
        string _host;
        /// <summary>
        /// Every assignment fetches again, even when the value is the same. A null or empty host
        /// clears the list without sending a request.
        /// </summary>
        public string Host { get => _host; set { _host = value; RefreshData(); } }
        public List<string> APIDatas = new List<string>();
        public ComboxAPI()
        {
            this.DropDown += ComboxAPI_DropDown;
        }
        private void ComboxAPI_DropDown(object sender, EventArgs e)
        {
            Items.Clear();
            this.Items.AddRange(APIDatas.ToArray());
            this.SelectionStart = this.Text.Length;
            this.Cursor = Cursors.Default;
        }

        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            if (!this.DroppedDown) this.DroppedDown = true;
            Items.Clear();
            // The match is a case-sensitive substring test, and empty text matches every entry.
            var sea = APIDatas.Where(w => w.Contains(this.Text)).ToArray();
            this.Items.AddRange(sea);
            this.SelectionStart = this.Text.Length;
            this.Cursor = Cursors.Default;
        }
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
        }

        private void RefreshData()
        {
            if (string.IsNullOrEmpty(Host))
            {
                APIDatas = new List<string>();
                return;
            }
            var ret = APIBLL.GetAPIStructure(Host+ "/api/APIDocument/GetAPIList");
            APIDatas = ((JArray)ret.data).ToObject<List<string>>();
        }
    }
}
