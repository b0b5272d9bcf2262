/*
 * Ribbon form base that subscribes to its own Load and FormClosed events in the constructor. Any
 * derived form therefore gets FormRestorer.Load when it loads and FormRestorer.Save after it
 * closes, with no wiring of its own.
 */
using System;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using FENVINEX.Basement;

namespace PriceMatcher
{
    /// <summary>
    /// Ribbon форма с корректным восстановлением состояния при закрытии
    /// </summary>
    public class RibbonRestorableFormEx : RibbonForm
    {
        private void RibbonRestoreableFormEx_Load(object sender, EventArgs e)
        {
            FormRestorer.Load(this);
        }

        private void RibbonRestoreableFormEx_FormClosed(object sender, FormClosedEventArgs e)
        {
            FormRestorer.Save(this);
        }

        public RibbonRestorableFormEx()
        {
            Load += new EventHandler(RibbonRestoreableFormEx_Load);
            FormClosed += new FormClosedEventHandler(RibbonRestoreableFormEx_FormClosed);
        }
    }
}
