using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using System.Xml;

using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.UndoRedoItem;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels
{
    /// <summary>
    /// The whiteboard drawn over a screen: its marks, the tool, colour, thickness and text size in
    /// use, the toolbar's place, and the undo/redo history of the marks. Saved whiteboards are SVG
    /// documents (WBSaveLoadManager), read back by FinishLoad.
    /// </summary>
    public class AnnotationViewModel : ViewModelBase
    {
        public enum AnnotationMode { None, Free, Text, Arrow, Rectangle, Ellipse, Erase, Freeze }

        private readonly UndoRedoControl _undoRedo;
        private AnnotationMode _currentMode;
        private double _toolbarTop, _toolbarLeft, _offset;
        private bool _isToolbarVisible, _isAnnotating;

        public AnnotationViewModel()
        {
            Annotations = new ObservableCollection<Annotation>();
            Annotations.CollectionChanged += (s, e) =>
            {
                if (e.NewItems != null && (CurrentMode == AnnotationMode.Erase || CurrentMode == AnnotationMode.Freeze))
                {
                    foreach (Annotation added in e.NewItems)
                    {
                        added.AllowRemoval = false;
                    }
                }
            };
            _undoRedo = new UndoRedoControl(this);
            UndoCommand = new MonitorCommand(o => _undoRedo.Undo(), o => true);
            RedoCommand = new MonitorCommand(o => _undoRedo.Redo(), o => true);
            EraseAllCommand = new MonitorCommand(o => Clear(true), o => Annotations.Count > 0);
            SetAnnotatingDefaults();
        }

        public event Action<bool, bool> MoveToCornerEvent;

        public ObservableCollection<Annotation> Annotations { get; private set; }
        public MonitorCommand UndoCommand { get; private set; }
        public MonitorCommand RedoCommand { get; private set; }
        public MonitorCommand EraseAllCommand { get; private set; }

        public string ScreenIdentifier { get; set; }
        public string PatientID { get; set; }
        public string PatientDAT { get; set; }
        public string Context { get; set; }

        public AnnotationMode CurrentMode { get { return _currentMode; } set { _currentMode = value; Notify(); } }
        public double CurrentThickness { get; set; }
        public Brush CurrentColor { get; set; }
        public double CurrentTextSize { get; set; }
        public double ToolbarTop { get { return _toolbarTop; } set { _toolbarTop = value; Notify(); } }
        public double ToolbarLeft { get { return _toolbarLeft; } set { _toolbarLeft = value; Notify(); } }
        public double Offset { get { return _offset; } set { _offset = value; Notify(); } }
        public bool IsToolbarVisible { get { return _isToolbarVisible; } set { _isToolbarVisible = value; Notify(); } }
        public bool IsAnnotating { get { return _isAnnotating; } set { _isAnnotating = value; Notify(); } }

        /// <summary>
        /// The tool a fresh whiteboard starts with: free drawing, thin red lines, medium text.
        /// </summary>
        public void SetAnnotatingDefaults()
        {
            CurrentMode = AnnotationMode.Free;
            CurrentThickness = 4;
            CurrentColor = Brushes.Red;
            CurrentTextSize = 24;
        }

        /// <summary>
        /// Counts erase gestures; a new gesture may erase everything on the board.
        /// </summary>
        public void TickOperationCount()
        {
            OperationCount++;
            foreach (Annotation annotation in Annotations)
            {
                annotation.AllowRemoval = true;
            }
        }

        public int OperationCount { get; private set; }

        public void MoveToCorner(bool left, bool top)
        {
            MoveToCornerEvent?.Invoke(left, top);
        }

        /// <summary>
        /// One user action (one stroke, one erase gesture, one text) becomes one undo step.
        /// </summary>
        public void AddToUndoStack(IList<UndoRedoItemAnnotation> changedAnnotations)
        {
            _undoRedo.EnqueueToUndoStack(new UndoRedoItem(changedAnnotations));
            EraseAllCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Erases every mark as one undoable step. Without keepToolbar the whiteboard closes too.
        /// </summary>
        public void Clear(bool keepToolbar)
        {
            var removed = new List<UndoRedoItemAnnotation>();
            for (int i = Annotations.Count - 1; i >= 0; i--)
            {
                removed.Add(new UndoRedoItemAnnotation(i, Annotations[i], false));
            }
            Annotations.Clear();
            if (removed.Count > 0)
            {
                AddToUndoStack(removed);
            }
            if (!keepToolbar)
            {
                CurrentMode = AnnotationMode.None;
                IsToolbarVisible = false;
            }
        }

        /// <summary>
        /// Shows a loaded whiteboard, an SVG document of path (d, stroke, stroke-width) and text
        /// (x, y, font-size, fill) elements; null when none could be loaded: the board stays empty.
        /// </summary>
        public void FinishLoad(XmlDocument svg)
        {
            Annotations.Clear();
            if (svg?.DocumentElement == null)
            {
                return;
            }
            foreach (XmlNode node in svg.DocumentElement.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                {
                    continue;
                }
                string color = element.GetAttribute(element.LocalName == "text" ? "fill" : "stroke");
                Brush brush = string.IsNullOrEmpty(color) ? Brushes.Red : (Brush)new BrushConverter().ConvertFromInvariantString(color);
                if (element.LocalName == "text")
                {
                    Point location = new Point(double.Parse(element.GetAttribute("x"), CultureInfo.InvariantCulture), double.Parse(element.GetAttribute("y"), CultureInfo.InvariantCulture));
                    Annotations.Add(new TextAnnotation(double.Parse(element.GetAttribute("font-size"), CultureInfo.InvariantCulture), brush, element.InnerText, location));
                }
                else if (element.LocalName == "path")
                {
                    PathGeometry geometry = PathGeometry.CreateFromGeometry(Geometry.Parse(element.GetAttribute("d")));
                    Annotations.Add(new PathAnnotation(double.Parse(element.GetAttribute("stroke-width"), CultureInfo.InvariantCulture), brush, geometry, PathAnnotation.AnnotationType.Free));
                }
            }
        }

        public override void CleanUp()
        {
            Annotations.Clear();
            MoveToCornerEvent = null;
        }
    }

    /// <summary>
    /// One mark on the whiteboard, in the colour it was drawn with.
    /// </summary>
    public abstract class Annotation : System.ComponentModel.INotifyPropertyChanged
    {
        protected Annotation(Brush color)
        {
            Color = color;
        }

        public Brush Color { get; set; }

        /// <summary>
        /// False for the pieces an erase gesture leaves behind, until the next gesture starts, so
        /// one gesture does not erase what it has just cut.
        /// </summary>
        public bool AllowRemoval { get; set; } = true;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void Notify(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A drawn line, arrow, rectangle or ellipse.
    /// </summary>
    public class PathAnnotation : Annotation
    {
        public enum AnnotationType { Free, Arrow, Rectangle, Ellipse }

        private PathGeometry _pathData;

        public PathAnnotation(double thickness, Brush color, PathGeometry pathData, AnnotationType type) : base(color)
        {
            Thickness = thickness;
            _pathData = pathData;
            Type = type;
        }

        public double Thickness { get; set; }
        public AnnotationType Type { get; set; }
        public PathGeometry PathData { get { return _pathData; } set { _pathData = value; Notify("PathData"); } }
    }

    /// <summary>
    /// A text typed on the whiteboard at a point; IsEditing while its box has the keyboard.
    /// </summary>
    public class TextAnnotation : Annotation
    {
        private string _text;
        private bool _isEditing;

        public TextAnnotation(double textSize, Brush color, string text, Point location) : base(color)
        {
            TextSize = textSize;
            _text = text;
            Location = location;
        }

        public double TextSize { get; set; }
        public Point Location { get; set; }
        public double MaxWidth { get; set; }
        public double MaxHeight { get; set; }
        public string Text { get { return _text; } set { _text = value; Notify("Text"); } }
        public bool IsEditing { get { return _isEditing; } set { _isEditing = value; Notify("IsEditing"); } }
    }
}
