using System;
using System.Windows.Forms;

namespace obvilor.Tabs.TabModemListControls
{
    /// <summary>
    /// Элемент списка модемов (с расширениями)
    /// </summary>
    public class ModemListViewItem:ListViewItem
    {
        /// <summary>
        /// Идентификатор модема (Guid)
        /// </summary>
        public ulong Id { get; set; }
    }
}
