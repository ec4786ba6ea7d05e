/*
 * Opens each code-generation tool as one maximized MDI child of the main window. Button handlers
 * pass a form type to ShowForm, which looks in a cache keyed by the type's full name. On the first
 * request it creates, shows and caches a new instance; on later requests it reuses the cached one,
 * then activates it either way. Closing a child removes its cache entry, so the next click builds
 * a new instance.
 */
using PRIRATIX.CodeGenerate.Servers;
using PRIRATIX.CodeGenerate.WebPC;
using PRIRATIX.CodeGenerate.WebPC.Select;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PRIRATIX.CodeGenerate
{
    /// <summary>
    /// 主窗体（MDI容器）
    /// </summary>
    public partial class frmMain : Form
    {
        // 窗体缓存（Key：窗体类型全名，Value：窗体实例）
        private Dictionary<string, Form> formCache = new Dictionary<string, Form>();

        public frmMain()
        {
            InitializeComponent();
        }

        // Server按钮点击：打开/切换Server代码生成窗体
        private void btn_Server_Click(object sender, EventArgs e)
        {
            ShowForm<frmServerCode>();
        }
        private void btn_WebPC_Click(object sender, EventArgs e)
        {
            ShowForm<frmGenerateCodePC>();
        }

        /// <summary>
        /// 通用窗体打开方法：缓存单例、子窗体类型约束
        /// </summary>
        /// <typeparam name="T">子窗体类型（需继承Form）</typeparam>
        private void ShowForm<T>() where T : Form, new()
        {
            // The closed-form handler removes entries by the closed form's runtime type name, so a
            // form only leaves the cache when that name matches this key.
            string key = typeof(T).FullName;
            Form targetForm;

            // 窗体未缓存：创建新窗体
            if (!formCache.ContainsKey(key))
            {
                targetForm = new T()
                {
                    MdiParent = this, // 设为当前MDI子窗体
                    WindowState = FormWindowState.Maximized // 最大化显示
                };

                // 窗体关闭事件：清除缓存
                targetForm.FormClosed += Frm_FormClosed;
                targetForm.Show(); // 显示窗体
                formCache.Add(key, targetForm); // 加入缓存
            }
            else
            {
                targetForm = formCache[key];
            }

            // 激活窗体（置顶并获得焦点）
            targetForm.Activate();
        }
        // 子窗体关闭事件：从缓存中移除已关闭的窗体
        private void Frm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this removal, the cache would keep the closed form and the next click would
            // reuse it.
            formCache.Remove(sender.GetType().FullName);
        }



        private void btn_PCSelectData_Click(object sender, EventArgs e)
        {
            ShowForm<frmPCSelectData>();
        }
    }
}
