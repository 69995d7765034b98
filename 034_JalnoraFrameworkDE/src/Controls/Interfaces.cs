using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Common.Framework.Objects;

namespace Jalnora.FrameworkDE.Controls
{
    #region IGridControl contract
    //! Interface enabling the access of the grid control
    public interface IGridControl : IControl
    {
        /// <summary>
        /// Changing the name is expected to raise GridNameChanged.
        /// </summary>
        void SetControlName(string controlName);

        //! Holds a list of the grid columns
        IList<IGridColumn> Columns
        {
            get;
        }

        //! Returns an IGxEditor instance
        IGxEditor Editor
        {
            get;
        }

        //! Indicates when the number of columns of the grid has changed
        event EventHandler GridColumnsChanged;
        //! Indicates when the name of the grid has changed
        event EventHandler GridNameChanged;

        //! Displays a dialog window enabling the user to add a new column to the grid
        void ShowInsertColumnDialog(int index);
        //! Method enabling to move a column one step forward
        IGridColumn MoveUp(IGridColumn column);
        //! Method enabling to move a column one step backward
        IGridColumn MoveDown(IGridColumn column);
    }
    #endregion

    #region IGxEditor contract

    //! Determines how a control has been selected
    public enum SelectType
    {
        New,
        Add,
        Remove,
        Toggle,
        Keyboard
    }

    //! Interface enabling the access of the grid editor
    public interface IGxEditor
    {
        //! Method to get if a control is selected
        bool IsSelected(IControl control);

        //! Method to select a Control
        void Select(IControl control, SelectType selType);

        //! Specifies if the control is read-only or not
        bool ReadOnly
        {
            get;
        }
    }
    #endregion

    #region IGridColumn contract

    //! Interface enabling to access a column of the grid and modifying its properties
    public interface IGridColumn : IControl
    {
        //! Allows to know if the column is visible or not
        bool IsVisible
        {
            get;
        }

        //! Provides the header title
        string Title
        {
            get;
        }

        //! Method to remove a column
        void RemoveColumn();
        
        //! Position of the column
        int Position { get; }   
    }
    #endregion
}
