using System;
using System.Collections.Generic;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// Class fore performing the undo redo operations in designer
    /// </summary>
    public class UndoRedoControl
    {
        private AnnotationViewModel _annotationViewModel;

        //Maintaining 2 stacks 
        //One for maintiainng the list of operations to be undone and one for maintainign the lis of operations to be redone
        private Stack<UndoRedoItem> _undoStack;
        private Stack<UndoRedoItem> _redoStack;

        #region Constructor
        /// <summary>
        /// Contructor
        /// </summary>
        /// <param name="model">AnnotationViewModel</param>
        public UndoRedoControl(AnnotationViewModel model)
        {
            _annotationViewModel = model;
            _undoStack = new Stack<UndoRedoItem>();
            _redoStack = new Stack<UndoRedoItem>();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Method to handle the undo operation
        /// </summary>
        public void Undo()
        {
            if (_undoStack.Count > 0)
            {
                //Get item from undostack and put it to redo
                UndoRedoItem itemToUndo = _undoStack.Pop();
                // The item moves to the redo stack before it is applied, so each item sits on
                // exactly one stack.
                _redoStack.Push(itemToUndo);
                //Undo the item
                Undo(itemToUndo);
            }
        }
        /// <summary>
        /// Method to handle the redo operation
        /// </summary>
        public void Redo()
        {
            if (_redoStack.Count > 0)
            {
                //Get item from redo stack and put it back to undo
                UndoRedoItem itemToRedo = _redoStack.Pop();
                _undoStack.Push(itemToRedo);

                //Redo the item
                Redo(itemToRedo);
            }
        }

        /// <summary>
        /// Method to enqueue an undo redo item
        /// </summary>
        /// <param name="item">UndoRedoItem</param>
        public void EnqueueToUndoStack(UndoRedoItem item)
        {
            // Null items are ignored, and nothing is recorded when there is no annotation model to
            // apply it to.
            if (item == null || _annotationViewModel == null) return;

            //Resetting Redo...
            _undoStack.Push(item);
            // Any new edit discards the redo history, since those steps no longer follow from the
            // current state.
            _redoStack = new Stack<UndoRedoItem>();
        }
        #endregion

        #region Private Methods
        private void Undo(UndoRedoItem item)
        {
            if (_annotationViewModel == null) return;
            // Steps are reversed last-to-first so that a batch with several inserts and removes
            // unwinds in the opposite order it was applied, keeping recorded indexes valid.
            for (int i = item.ChangedAnnotations.Count - 1; i >= 0; i--)
            {
                //Get the message
                UndoRedoItem.UndoRedoItemAnnotation message = item.ChangedAnnotations[i];
                // An added annotation is undone by removing it; a removed one is undone by putting
                // it back at its recorded index.
                if (message.Added == true)
                {
                    _annotationViewModel.Annotations.Remove(message.Annotation);
                }
                else
                {
                    SafeInsert(_annotationViewModel.Annotations, message.Index, message.Annotation);
                }
            }
        }

        private void Redo(UndoRedoItem item)
        {
            if (_annotationViewModel == null) return;
            // Redo replays the steps in their recorded order, the mirror of Undo.
            foreach (UndoRedoItem.UndoRedoItemAnnotation message in item.ChangedAnnotations)
            {
                if (message.Added == true)
                {
                    SafeInsert(_annotationViewModel.Annotations, message.Index, message.Annotation);
                }
                else
                {
                    _annotationViewModel.Annotations.Remove(message.Annotation);
                }
            }
        }

        /// <summary>
        /// Clamps the index into 0..Count so a stale index never throws; for example an index of 7
        /// on a 3-item collection inserts at the end, position 3.
        /// </summary>
        private void SafeInsert<T>(System.Collections.ObjectModel.Collection<T> collection, int index, T item)
        {
            //Check Bounds
            if (index < 0)
                index = 0;

            if (index > collection.Count)
                index = collection.Count;

            collection.Insert(index, item);
        }
        #endregion
    }

    public class UndoRedoItem
    {
        #region Public Vars
        public List<UndoRedoItemAnnotation> ChangedAnnotations { get; private set; }
        #endregion

        #region Constructor
        /// <summary>
        /// A null list gives an empty batch; otherwise the list is copied so later changes to the
        /// caller's list do not alter history.
        /// </summary>
        public UndoRedoItem(IList<UndoRedoItemAnnotation> changedAnnotations)
        {
            if (changedAnnotations == null)
            {
                ChangedAnnotations = new List<UndoRedoItemAnnotation>();
            }
            else
            {
                ChangedAnnotations = new List<UndoRedoItemAnnotation>(changedAnnotations);
            }
        }
        #endregion

        public class UndoRedoItemAnnotation
        {
            #region Public Vars
            public Annotation Annotation { get; private set; }
            public int Index { get; private set; }
            /// <summary>
            /// Added true means the step inserted the annotation, false means it removed it.
            /// </summary>
            public bool Added;
            #endregion

            public UndoRedoItemAnnotation(int index, Annotation annotation, bool added)
            {
                Annotation = annotation;
                Index = index;
                Added = added;
            }
        }
    }
}
