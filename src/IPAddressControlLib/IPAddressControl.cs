using System;
using System.Security.Permissions;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    #region Enumerated Types

    /// <summary>
    /// Kind of text edit carried out on a field: none, trim, or a move of the caret to the start or
    /// the end.
    /// </summary>
    enum Action
    {
        None, Trim, Home, End
    }

    /// <summary>
    /// Specifies the direction in which to move the insertion point.
    /// </summary>
    enum Direction
    {
        /// <summary>
        /// Forward.
        /// </summary>
        Forward,
        /// <summary>
        /// Reverse.
        /// </summary>
        Reverse
    }

    /// <summary>
    /// Controls what the Intervalize procedure will select.
    /// </summary>
    enum Selection
    {
        /// <summary>
        /// No selection.
        /// </summary>
        None,
        /// <summary>
        /// All.
        /// </summary>
        All
    }

    #endregion

}
