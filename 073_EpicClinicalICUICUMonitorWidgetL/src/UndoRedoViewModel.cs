/*
 * Keeps a history of reversible actions as pairs of delegates on two stacks and exposes CanUndo
 * and CanRedo for binding. TakeAction runs a new action and records it; Undo and Redo move the
 * newest entry between the stacks and run its undo or do delegate. The flags are refreshed after
 * each stack change and before the delegate runs, so a delegate that throws still leaves the flags
 * matching the stacks.
 */
using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Class fore performing the undo redo operations
    /// </summary>
    public class UndoRedoViewModel : ViewModelBase
    {

        #region Public Properties

        public bool CanUndo
        {
            get
            {
                return _canUndo;
            }
            set
            {
                // Notifies only on a real change, so refreshes that leave the counts' emptiness
                // the same stay silent.
                if (_canUndo != value)
                {
                    _canUndo = value;
                    Notify("CanUndo");
                }
            }
        }

        public bool CanRedo
        {
            get
            {
                return _canRedo;
            }
            set
            {
                if (_canRedo != value)
                {
                    _canRedo = value;
                    Notify("CanRedo");
                }
            }
        }
        #endregion

        #region Private Vars
        private Stack<UndoRedoAction> _undoStack;
        private Stack<UndoRedoAction> _redoStack;
        private bool _canUndo;
        private bool _canRedo;
        #endregion

        #region Constructor
        /// <summary>
        /// Contructor
        /// </summary>
        public UndoRedoViewModel()
        {
            _undoStack = new Stack<UndoRedoAction>();
            _redoStack = new Stack<UndoRedoAction>();

            UpdateCanUndoRedo();
        }
        #endregion

        #region Public Methods
        public void TakeAction(Action doAction, Action undoAction)
        {
            UndoRedoAction action = new UndoRedoAction(doAction, undoAction);
            _undoStack.Push(action);

            // A new action discards the redo history: after undoing A and then taking B, A can no
            // longer be redone.
            _redoStack.Clear();

            UpdateCanUndoRedo();

            // The action runs after it is recorded, so if it throws it stays on the undo stack.
            action.DoAction();
        }

        public void Undo()
        {
            // Undoing with an empty history does nothing.
            if (_undoStack.Count == 0) return;

            UndoRedoAction action = _undoStack.Pop();
            // The popped action moves to the redo stack, so Undo followed by Redo runs the same do
            // delegate again.
            _redoStack.Push(action);

            UpdateCanUndoRedo();

            action.UndoAction();
        }

        public void Redo()
        {
            if (_redoStack.Count == 0) return;

            UndoRedoAction action = _redoStack.Pop();
            _undoStack.Push(action);

            UpdateCanUndoRedo();

            action.DoAction();
        }
        #endregion

        #region Private Methods
        private void UpdateCanUndoRedo()
        {
            CanUndo = (_undoStack.Count > 0);
            CanRedo = (_redoStack.Count > 0);
        }
        #endregion

        #region Public Cleanup

        //Cleanup everything
        public void Clear()
        {
            // Drops both histories without running any of their delegates.
            _undoStack.Clear();
            _redoStack.Clear();
            UpdateCanUndoRedo();
        }

        public override void CleanUp()
        {
            Clear();
        }
        #endregion

        private struct UndoRedoAction
        {
            public Action DoAction;
            public Action UndoAction;

            public UndoRedoAction(Action doAction, Action undoAction)
            {
                DoAction = doAction;
                UndoAction = undoAction;
            }
        }
    }
}
