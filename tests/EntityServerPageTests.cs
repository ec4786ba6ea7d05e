/*
 * The EntityServerPage rules that the WEB_PC generation rests on: which fields the add and update
 * parts take, and when the key is set by the server on add.
 */
using PRIRATIX.CodeGenerate.T4.Model;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PRIRATIX.CodeGenerate.Tests
{
    public class EntityServerPageTests
    {
        /// <summary>
        /// Builds a page whose FieldAll holds the given fields in the order passed; every list
        /// asserted below is expected to keep that order.
        /// </summary>
        static EntityServerPage Page(params FieldItem[] fields)
        {
            return new EntityServerPage { FieldAll = new List<FieldItem>(fields) };
        }

        /// <summary>
        /// Each field starts with IsDetailSelect and IsNotNull set, so a test changes only the flag
        /// it checks; key sets IsParmary.
        /// </summary>
        static FieldItem Field(string name, EditType edit, bool key = false)
        {
            return new FieldItem { FieldName = name, FieldEditType = edit, IsParmary = key, IsDetailSelect = true, IsNotNull = true };
        }

        [Fact]
        public void AddTakesNoneEditAndEditOnlyAddButNotViewOnlyFields()
        {
            var page = Page(Field("none", EditType.None), Field("edit", EditType.Edit), Field("addOnly", EditType.EditOnlyAdd), Field("view", EditType.IsViewAndHideInAdd));
            // With IsNotNull cleared on the None field, the validate list is expected to drop it
            // while the add properties still hold it.
            page.FieldAll[0].IsNotNull = false;
            Assert.Equal(new[] { "none", "edit", "addOnly" }, page.ServerFieldAddClassPropertys.Select(f => f.FieldName));
            Assert.Equal(new[] { "edit", "addOnly" }, page.UIFieldDetail_Validate.Select(f => f.FieldName));
            // Update's set-value list takes only Edit fields, so the EditOnlyAdd field that add
            // accepts is left out here.
            Assert.Equal(new[] { "edit" }, page.ServerFieldUpdateSetValue.Select(f => f.FieldName));

            // Only the Edit field is marked for the grid, so the index list is expected to hold
            // just that one.
            page.FieldAll[1].IsShowInGrid = true;
            Assert.Equal(new[] { "edit" }, page.UIFieldShowInIndex.Select(f => f.FieldName));
        }

        [Fact]
        public void UpdateAlwaysHoldsTheKey()
        {
            FieldItem key = Field("id", EditType.IsViewAndHideInAdd, key: true);
            // The key is view-only and not detail-selected, yet it is still expected first in the
            // update properties, while the EditOnlyAdd "code" field stays out.
            key.IsDetailSelect = false;
            var page = Page(key, Field("name", EditType.Edit), Field("code", EditType.EditOnlyAdd));
            Assert.Equal(new[] { "id", "name" }, page.ServerFieldUpdateClassPropertys.Select(f => f.FieldName));
        }

        [Fact]
        public void TheServerSetsTheKeyOnAddOnlyWhenTheAddFormHidesIt()
        {
            // Of the three edit types tried on a key, only IsViewAndHideInAdd makes the server set
            // the key on add.
            Assert.True(Page(Field("id", EditType.IsViewAndHideInAdd, key: true)).ServerSetValueOnAdd);
            Assert.False(Page(Field("id", EditType.Edit, key: true)).ServerSetValueOnAdd);
            Assert.False(Page(Field("id", EditType.EditOnlyAdd, key: true)).ServerSetValueOnAdd);
        }
    }
}
