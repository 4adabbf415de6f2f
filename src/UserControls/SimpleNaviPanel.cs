/*
 * Builds a right-to-left row of ten fixed buttons whose click handlers look up the matching
 * PropBtn action at the moment of the click. Because the lookup happens late, the screen can set
 * or replace an action at any time after construction, and a button whose action is null does
 * nothing. Only Add, Cancel and Done expose their Enabled state.
 */
using System;
using System.Windows.Forms;

namespace UserControls
{
    /// <summary>
    /// A browse screen's bar of buttons (exit, first, last, sort, search, add, edit, delete, cancel, done): each button
    /// runs the action the screen gives it (PropBtn...); the screen turns the buttons it doesn't offer off.
    /// </summary>
    public class SimpleNaviPanel : FlowLayoutPanel
    {
        private readonly Button btnExit, btnHome, btnEnd, btnSort, btnSearch, btnAdd, btnEdit, btnDelete, btnCancel, btnDone;

        public SimpleNaviPanel()
        {
            RightToLeft = RightToLeft.Yes;
            Height = 32;
            // Buttons are added in this order and the panel flows right to left, so exit is the
            // rightmost button.
            btnExit = Add("btnExit", "خروج", () => PropBtnExit);
            btnHome = Add("btnHome", "اول", () => PropBtnHome);
            btnEnd = Add("btnEnd", "آخر", () => PropBtnEnd);
            btnSort = Add("btnSort", "مرتب سازی", () => PropBtnSort);
            btnSearch = Add("btnSearch", "جستجو", () => PropBtnSearch);
            btnAdd = Add("btnAdd", "جدید", () => PropBtnAdd);
            btnEdit = Add("btnEdit", "ویرایش", () => PropBtnEdit);
            btnDelete = Add("btnDelete", "حذف", () => PropBtnDelete);
            btnCancel = Add("btnCancel", "انصراف", () => PropBtnCancel);
            btnDone = Add("btnDone", "تایید", () => PropBtnDone);
        }

        /// <summary>
        /// The action is passed as a getter rather than a value because the PropBtn properties are
        /// still null while the constructor runs.
        /// </summary>
        private Button Add(string name, string text, Func<Action> action)
        {
            var button = new Button { Name = name, Text = text, AutoSize = true };
            // The ?. skips the call when no action is set.
            button.Click += (s, e) => action()?.Invoke();
            Controls.Add(button);
            return button;
        }

        public Action PropBtnExit { get; set; }
        public Action PropBtnHome { get; set; }
        public Action PropBtnEnd { get; set; }
        public Action PropBtnSort { get; set; }
        public Action PropBtnSearch { get; set; }
        public Action PropBtnAdd { get; set; }
        public Action PropBtnEdit { get; set; }
        public Action PropBtnDelete { get; set; }
        public Action PropBtnCancel { get; set; }
        public Action PropBtnDone { get; set; }

        /// <summary>
        /// These pass straight through to the buttons' Enabled, and a disabled button ignores
        /// clicks whatever action it has.
        /// </summary>
        public bool PropUC_Button_AddEnabled { get { return btnAdd.Enabled; } set { btnAdd.Enabled = value; } }
        public bool PropUC_Button_CancelEnabled { get { return btnCancel.Enabled; } set { btnCancel.Enabled = value; } }
        public bool PropUC_Button_DoneEnabled { get { return btnDone.Enabled; } set { btnDone.Enabled = value; } }
    }
}
