using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels;
using System.Collections.ObjectModel;
using static Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.ViewModels.UndoRedoItem;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.LayoutControls
{
    /// <summary>
    /// Interaction logic for AnnotationCanvas.xaml
    /// </summary>
    public partial class AnnotationCanvas : UserControl
    {
        #region Member Variables

        /// <summary>
        /// Short window in which a second touch on a rectangle or ellipse counts as the opposite
        /// corner of the shape; the Tick handler stops the timer, so IsEnabled is only true inside
        /// this window.
        /// </summary>
        private DispatcherTimer _connectionTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(60) };
        private int _lastTouchId;
        private Point _lastTouchPoint;

        /// <summary>
        /// Compared against the squared distance, so a new freehand segment needs the finger to
        /// move more than sqrt(8), about 2.83 units; a move of (2,2) gives 8 and is dropped, a move
        /// of (2,3) gives 13 and is kept.
        /// </summary>
        private const double DISTANCE_SQUARE_THRESHOLD = 8;
        /// <summary>
        /// The arrow head never grows past 30 units; shorter arrows get a head as long as the whole
        /// line.
        /// </summary>
        private const double MAX_HEAD_LENGTH = 30;
        
        /// <summary>
        /// Keyed by touch device id, with -1 for the mouse, so several fingers can each draw their
        /// own mark at once; each entry lives from Down until Up.
        /// </summary>
        private Dictionary<int, Annotation> _activeAnnotations = new Dictionary<int, Annotation>();
        /// <summary>
        /// Holds a device id while that device's move handler is running, so a nested move for the
        /// same device is dropped instead of rebuilding the same geometry twice.
        /// </summary>
        private Collection<int> _activeComputation = new Collection<int>();//Check if another event is computing
        /// <summary>
        /// Only ellipses use this; it keeps the press point because DrawEllipse starts its figure
        /// at the top of the shape, not at the press point.
        /// </summary>
        private Dictionary<int, Point> _activeShapeStartingPoint = new Dictionary<int, Point>();

        private AnnotationViewModel _annotationViewModel;
        private Canvas _innerCanvas;

        /// <summary>
        /// Only the device that began erasing may erase, so one stroke of erasing gathers into a
        /// single undo entry; it is cleared when that device lifts.
        /// </summary>
        private int? _currentErasingId;

        //A list of recently changed annotations to be added to the undo stack on Mouse Up / Touch Up
        private List<UndoRedoItemAnnotation> _changedAnnotations = new List<UndoRedoItemAnnotation>();

        #endregion //Member Variables

        #region Set Up and Load Canvas

        /// <summary>
        /// Create New AnnotationCanvas
        /// </summary>
        public AnnotationCanvas()
        {
            InitializeComponent();

            // If the user has lifted their finger from the screen signal by stopping the timer - the input was erroneous 
            _connectionTimer.Tick += (from, arg) => { _connectionTimer.Stop(); };
        }

        /// <summary>
        /// Used to ensure the data context is loaded before accessing information from it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void DataContextLoaded(object sender, DependencyPropertyChangedEventArgs args)
        {
            // A DataContext that is not an AnnotationViewModel leaves any earlier view model in
            // place.
            if (this.DataContext != null)
            {
                _annotationViewModel = this.DataContext as AnnotationViewModel;
            }

            if (_annotationViewModel != null)
            {
                // The template has to be applied first, or FindName cannot find the named parts
                // and the handlers below would hook up to nothing.
                this.ApplyTemplate();

                _innerCanvas = this.Template.FindName("InnerCanvas", this) as Canvas;

                // Each handler is removed before it is added, so attaching another view model
                // leaves every event hooked up only once.
                _innerCanvas.PreviewTouchDown -= InnerCanvas_PreviewTouchDown;
                _innerCanvas.PreviewTouchDown += InnerCanvas_PreviewTouchDown;
                _innerCanvas.TouchDown -= InnerCanvas_TouchDown;
                _innerCanvas.TouchDown += InnerCanvas_TouchDown;
                _innerCanvas.PreviewTouchMove -= InnerCanvas_PreviewTouchMove;
                _innerCanvas.PreviewTouchMove += InnerCanvas_PreviewTouchMove;
                _innerCanvas.TouchMove -= InnerCanvas_TouchMove;
                _innerCanvas.TouchMove += InnerCanvas_TouchMove;
                _innerCanvas.TouchUp -= InnerCanvas_TouchUp;
                _innerCanvas.TouchUp += InnerCanvas_TouchUp;

                _innerCanvas.PreviewMouseDown -= InnerCanvas_PreviewMouseDown;
                _innerCanvas.PreviewMouseDown += InnerCanvas_PreviewMouseDown;
                _innerCanvas.MouseDown -= InnerCanvas_MouseDown;
                _innerCanvas.MouseDown += InnerCanvas_MouseDown;
                _innerCanvas.PreviewMouseMove -= InnerCanvas_PreviewMouseMove;
                _innerCanvas.PreviewMouseMove += InnerCanvas_PreviewMouseMove;
                _innerCanvas.MouseMove -= InnerCanvas_MouseMove;
                _innerCanvas.MouseMove += InnerCanvas_MouseMove;
                _innerCanvas.MouseUp -= InnerCanvas_MouseUp;
                _innerCanvas.MouseUp += InnerCanvas_MouseUp;

                //Ensures the annotations are bound to the items control
                ItemsControl mainCanvas = this.Template.FindName("myAnnotations", this) as ItemsControl;
                // Marks draw straight from the view model's collection, so adding, inserting or
                // removing there is how marks show up or vanish on screen.
                mainCanvas.ItemsSource = _annotationViewModel.Annotations;
            }
        }

        #endregion //Set Up and Load Canvas

        #region InteractionsWithPreviewTouchMove

        /// <summary>
        /// Called for Preview Touch Move
        /// </summary>
        private void InnerCanvas_PreviewTouchMove(object sender, TouchEventArgs args)
        {
            //Calls common move handler defined below
            Move(args.TouchDevice, args.GetTouchPoint(sender as Canvas).Position, sender as Canvas);
        }

        /// <summary>
        /// Called for Preview Mouse Move
        /// </summary>
        private void InnerCanvas_PreviewMouseMove(object sender, MouseEventArgs args)
        {
            // Moves with no button held are ignored, so hovering never draws.
            if (args.LeftButton == MouseButtonState.Pressed) //Only want to update if the mouse is held
            {
                //Calls common move handler defined below
                Move(null, args.GetPosition(sender as Canvas), sender as Canvas);
            }
        }

        #endregion //InteractionsWithPreviewTouchMove

        #region InteractionsWithTouchMove

        /// <summary>
        /// Called for Touch Move
        /// </summary>
        private void InnerCanvas_TouchMove(object sender, TouchEventArgs args)
        {
            //Handles capturing device if not already captured
            CaptureDevice(args.TouchDevice, _innerCanvas);
        }

        /// <summary>
        /// Called for Mouse Move
        /// </summary>
        private void InnerCanvas_MouseMove(object sender, MouseEventArgs args)
        {
            // Capture is taken only while the left button is held, so hovering never takes the
            // mouse.
            if (args.LeftButton == MouseButtonState.Pressed)
            {
                //Handles capturing device if not already captured
                CaptureDevice(null, _innerCanvas);
            }
        }

        #endregion //InteractionsWithTouchMove

        #region ActualMoveImplementation

        /// <summary>
        /// Calls corresponding move handler based on mode
        /// </summary>
        private void Move(TouchDevice touchDevice, Point location, Canvas localCanvas)
        {
            // With no mode selected, moves go straight to the controls below and the canvas takes
            // no part.
            if (_annotationViewModel == null || _annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.None)
            {
                return;
            }

            // -1 stands for the mouse, matching the key used in Down and Up.
            int id = -1;

            if (touchDevice != null)
            {
                id = touchDevice.Id;
            }

            switch (_annotationViewModel.CurrentMode)
            {
                case AnnotationViewModel.AnnotationMode.Arrow:
                    ArrowMove(id, location);
                    break;
                case AnnotationViewModel.AnnotationMode.Rectangle:
                    ShapeMove(id, location);
                    break;
                case AnnotationViewModel.AnnotationMode.Ellipse:
                    ShapeMove(id, location);
                    break;
                case AnnotationViewModel.AnnotationMode.Free:
                    FreeMove(id, location);
                    break;
                case AnnotationViewModel.AnnotationMode.Freeze:
                    // In the erase modes the canvas lets go of capture so move events reach the
                    // Path and TextBox items under the pointer, where AnnotationHitTest does the
                    // erasing.
                    ReleaseDevice(touchDevice, localCanvas);
                    break;
                case AnnotationViewModel.AnnotationMode.Erase:
                    ReleaseDevice(touchDevice, localCanvas);
                    break;
            }
        }

        /// <summary>
        /// Handles updating a free annotation
        /// </summary>
        /// <param name="deviceId">Device id performing the update</param>
        /// <param name="location">New location/point to be added to the path</param>
        private void FreeMove(int deviceId, Point location)
        {
            // A move with no matching Down, such as a finger that pressed while another mode was
            // on, is ignored.
            if (!_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }

            if (!_activeComputation.Contains(deviceId))
            {
                _activeComputation.Add(deviceId);
                Annotation activeAnnotation;
                _activeAnnotations.TryGetValue(deviceId, out activeAnnotation);
                PathAnnotation activePath = activeAnnotation as PathAnnotation;//Shape for max compatibility, cast to path to draw lines
                if (activePath != null)
                {
                    // A freehand mark has exactly one figure; anything else is not touched.
                    if (activePath.PathData.Figures.Count == 1)
                    {
                        int numSegments = activePath.PathData.Figures[0].Segments.Count;
                        // The first point is always added; after that, points too close to the
                        // last one are skipped, which keeps the path short and smooth. Every
                        // segment here is a LineSegment, so the cast holds.
                        if (numSegments == 0 || ArePointsFarEnoughApart(((activePath.PathData.Figures[0].Segments[numSegments - 1]) as LineSegment).Point, location))
                        {
                            activePath.PathData.Figures[0].Segments.Add(new LineSegment(location, true));
                        }
                    }
                }
                _activeComputation.Remove(deviceId);
            }
        }

        /// <summary>
        /// Determines if two points are far enough apart for another segment to be created
        /// </summary>
        private bool ArePointsFarEnoughApart(Point pointOne, Point pointTwo)
        {
            return Math.Pow(pointOne.X - pointTwo.X, 2) + Math.Pow(pointOne.Y - pointTwo.Y, 2) > DISTANCE_SQUARE_THRESHOLD;
        }
        
        /// <summary>
        /// Handles updating an arrow annotation
        /// </summary>
        /// <param name="deviceId">Device id performing the update</param>
        /// <param name="endPoint">New end point of the arrow</param>
        private void ArrowMove(int deviceId, Point endPoint)
        {
            // Only the device that started this arrow may reshape it.
            if (!_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
           
            if (!_activeComputation.Contains(deviceId))
            {
                _activeComputation.Add(deviceId);
                Annotation activeAnnotation;
                _activeAnnotations.TryGetValue(deviceId, out activeAnnotation);
                PathAnnotation activePath = activeAnnotation as PathAnnotation;//Shape for max compatibility, cast to path to draw lines
                if (activePath != null)
                {
                    // An arrow is built as two figures: the shaft first, then the head.
                    if (activePath.PathData.Figures.Count == 2)
                    {
                        PathFigure arrowLine = activePath.PathData.Figures[0];
                        PathFigure arrowHead = activePath.PathData.Figures[1];

                        //Remove if its already there, wipes previous segments to replace them with new ones
                        arrowLine.Segments.Clear();
                        // Both figures are rebuilt from nothing on every move, so each carries
                        // just the segments for the current end point.
                        arrowHead.Segments.Clear();

                        //The line may be updated just by changing the end point of the segment
                        arrowLine.Segments.Add(new LineSegment(endPoint, true));

                        //Where the head forms off is always the start point
                        Point loc = arrowLine.StartPoint;

                        //Pythagorean theorem
                        double lineLength = Math.Sqrt(Math.Pow(loc.X - endPoint.X, 2) + Math.Pow(loc.Y - endPoint.Y, 2));
                        // Head length is the smaller of the line length and MAX_HEAD_LENGTH.
                        double headLength = lineLength > MAX_HEAD_LENGTH ? MAX_HEAD_LENGTH : lineLength;

                        //Generate points on horizontal arrow
                        Point headTopStart = new Point(loc.X + lineLength, loc.Y);
                        // Each side of the head leans 45 degrees off the shaft; for a head of 30
                        // the side offset is 30 * sin(45 degrees), about 21.2, on each axis.
                        double headRayLength = headLength * Math.Sin(Math.PI / 4);
                        Point headTop = new Point(headTopStart.X - headRayLength, headTopStart.Y - headRayLength);
                        Point headBottom = new Point(headTopStart.X - headRayLength, headTopStart.Y + headRayLength);

                        //Angle = 180 * asin(Line Slope) / Pi
                        double angle = 180 * Math.Asin((endPoint.Y - loc.Y) / lineLength) / Math.PI;

                        //If endpoint is left of the start point, correct angle
                        angle = endPoint.X - loc.X < 0 ? 180 - angle : angle;

                        //Rotate transform
                        RotateTransform transformer = new RotateTransform(angle, loc.X, loc.Y);
                        // The head is first worked out for a level arrow pointing right and is
                        // then turned about the start point, so all three head points stay in the
                        // same places relative to the shaft.
                        headTop = transformer.Transform(headTop);
                        headTopStart = transformer.Transform(headTopStart);
                        headBottom = transformer.Transform(headBottom);

                        // The head is drawn as an open V: one side, the tip, then the other side.
                        arrowHead.StartPoint = headTop;
                        arrowHead.Segments.Add(new LineSegment(headTopStart, true));
                        arrowHead.Segments.Add(new LineSegment(headBottom, true));
                    }
                }
                _activeComputation.Remove(deviceId);
            }
        }

        /// <summary>
        /// Handles updating ellipse or rectangle annotations
        /// </summary>
        /// <param name="deviceId">Device making the update</param>
        /// <param name="location">Size information</param>
        private void ShapeMove(int deviceId, Point location)
        {
            if (!_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
            if (!_activeComputation.Contains(deviceId))
            {
                _activeComputation.Add(deviceId);
                Annotation activeAnnotation;
                _activeAnnotations.TryGetValue(deviceId, out activeAnnotation);
                // Rectangles take their first corner from the figure already stored, while
                // ellipses take it from _activeShapeStartingPoint.
                if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Rectangle)
                {
                    PathAnnotation activePath = activeAnnotation as PathAnnotation;
                    // The rectangle's figure keeps the press point as its StartPoint, so the first
                    // corner stays fixed as the pointer moves.
                    activePath.PathData = DrawRectangle(activePath.PathData.Figures[0].StartPoint, location);
                }
                else
                {
                    PathAnnotation activePath = activeAnnotation as PathAnnotation;
                    Point innerStartPoint;
                    _activeShapeStartingPoint.TryGetValue(deviceId, out innerStartPoint);
                    // With no stored start point, TryGetValue leaves innerStartPoint at (0,0).
                    activePath.PathData = DrawEllipse(innerStartPoint, location);
                }
                _activeComputation.Remove(deviceId);
            }
        }
        
        /// <summary>
        /// Draws a rectangle annotation
        /// </summary>
        /// <param name="startPoint">Starting point</param>
        /// <param name="mousePos">Location of the mouse</param>
        /// <returns>A PathGeometry representing the rectangle</returns>
        private PathGeometry DrawRectangle(Point startPoint, Point mousePos)
        {
            PathGeometry _rectangle = new PathGeometry();

            PathFigure pf = new PathFigure();
           
            // The rectangle's last side stops half a stroke width short of, or past, the start
            // corner, depending on whether the drag went down or up.
            double thickness = _annotationViewModel.CurrentThickness;
            Point topLeft = new Point(startPoint.X, startPoint.Y);

            Point topRight = new Point(mousePos.X, startPoint.Y);
            Point bottomRight = new Point(mousePos.X, mousePos.Y);
            Point bottomLeft = new Point(startPoint.X, mousePos.Y);

            Point topLeftBottom = new Point(startPoint.X, startPoint.Y);
            // The figure starts at the press point, so ShapeMove can read it back from
            // Figures[0].StartPoint on later moves.
            pf.StartPoint = startPoint;
                
            pf.Segments.Add(new LineSegment(topRight, true));
            pf.Segments.Add(new LineSegment(bottomRight, true));
            pf.Segments.Add(new LineSegment(bottomLeft, true));
            // A drag downward ends the last side half a thickness above the start; with thickness
            // 4 the final point is 2 units above startPoint.
            if(startPoint.Y < mousePos.Y)
                pf.Segments.Add(new LineSegment( new Point(topLeftBottom.X, topLeftBottom.Y - thickness / 2), true));
            else
                pf.Segments.Add(new LineSegment( new Point(topLeftBottom.X, topLeftBottom.Y + thickness / 2), true));

            _rectangle.Figures.Add(pf);
            
            return _rectangle;
        }

        /// <summary>
        /// Draws an ellipse annotation
        /// </summary>
        /// <param name="startPoint">Starting point</param>
        /// <param name="mousePos">Mouse position point</param>
        /// <returns>A PathGeometry representing the ellipse</returns>
        private PathGeometry DrawEllipse(Point startPoint, Point mousePos)
        {
            // The ellipse is two half arcs through the top and bottom points of the box the drag
            // spans, and the box is the same whatever way the drag went.
            PathGeometry pen = new PathGeometry();

            PathFigure _ellipse = new PathFigure();
            _ellipse.IsClosed = true;

            // These are the full extents of the box; each arc takes half of them as its radii.
            double height = Math.Abs(startPoint.Y - mousePos.Y);
            double width = Math.Abs(startPoint.X - mousePos.X);

            double topY = mousePos.Y < startPoint.Y ? mousePos.Y : startPoint.Y;
            double bottomY = mousePos.Y < startPoint.Y ? startPoint.Y : mousePos.Y;

            double leftX = mousePos.X < startPoint.X ? mousePos.X : startPoint.X;
            double rightX = mousePos.X < startPoint.X ? startPoint.X : mousePos.X;

            Point left = new Point(leftX, topY + height / 2);
            Point right = new Point(rightX, topY + height / 2);

            Point top = new Point(leftX + width / 2, topY);
            Point bottom = new Point(leftX + width / 2, bottomY);

            // With a height of zero a top-to-bottom arc would be empty, so a flat drag draws a
            // left-to-right line made of two zero-height arcs instead.
            if (height > 0)
            {
                _ellipse.StartPoint = top;
                // draw half of the circle
                _ellipse.Segments.Add(new ArcSegment(bottom, new Size(width / 2, height / 2), 0, true, SweepDirection.Clockwise, true));

                // draw the rest of the half circle
                _ellipse.Segments.Add(new ArcSegment(top, new Size(width / 2, height / 2), 0, true, SweepDirection.Clockwise, true));
            }
            else
            {
                _ellipse.StartPoint = left;
                _ellipse.Segments.Add(new ArcSegment(right, new Size(width / 2, 0), 0, true, SweepDirection.Clockwise, true));
                _ellipse.Segments.Add(new ArcSegment(left, new Size(width / 2, 0), 0, true, SweepDirection.Clockwise, true));
            }
            pen.Figures.Add(_ellipse);

            return pen;
        }

        #endregion //ActualMoveImplementation

        #region Helpers

        /// <summary>
        /// Take touch capture and mouse capture on the canvas if it hasnt already been taken
        /// </summary>
        /// <returns>True if we take capture of a new device, false if its already taken</returns>
        private bool CaptureDevice(TouchDevice touchDevice, Canvas canvas)
        {
            // The mouse and touch never share the canvas: whichever holds capture first locks the
            // other out until it lets go.
            if (touchDevice == null)
            {
                // While any touch is captured, a mouse press is refused.
                if (canvas.AreAnyTouchesCaptured)
                {
                    return false;
                }
                canvas.CaptureMouse();
            }
            else
            {
                // While the mouse is captured, a touch is refused, but other touches may still be
                // captured, which is what lets several fingers draw at once.
                if (canvas.IsMouseCaptured)
                {
                    return false;
                }
                canvas.CaptureTouch(touchDevice);
            }
            return true;
        }

        /// <summary>
        /// Release capture on the relevant device
        /// </summary>
        private void ReleaseDevice(TouchDevice touchDevice, Canvas canvas)
        {
            // A null device means the mouse, as elsewhere in this class.
            if (touchDevice == null)
            {
                canvas.ReleaseMouseCapture();
            }
            else
            {
                canvas.ReleaseTouchCapture(touchDevice);
            }
        }

        #endregion //Helpers

        #region StartHandlers - Touches

        /// <summary>
        /// Called for Preview Mouse Down event
        /// </summary>
        private void InnerCanvas_PreviewMouseDown(object sender, MouseButtonEventArgs args)
        {
            // Only the left button draws; the other buttons go on to the controls below.
            if (args.ChangedButton == MouseButton.Left)
            {
                //Calls the common Down defined below
                Down(null, args.GetPosition(sender as Canvas), sender as Canvas);
            }
        }
        
        /// <summary>
        /// Called for Preview Touch Down event
        /// </summary>
        private void InnerCanvas_PreviewTouchDown(object sender, TouchEventArgs args)
        {
            //Calls common Down defined below
            Down(args.TouchDevice, args.GetTouchPoint(sender as Canvas).Position, sender as Canvas);
        }
           
        /// <summary>
        /// Handle finger touch for cases when we have 2 device ids active
        /// </summary>
        private void InnerCanvas_TouchDown(object sender, TouchEventArgs e) 
        {
            //Needed for multi touch
            if ((sender as Canvas).TouchesCaptured.Contains(e.TouchDevice))  
                e.Handled = true;
        }

        /// <summary>
        /// Handle mouse down for cases when we have 2 device ids active
        /// </summary>
        private void InnerCanvas_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == System.Windows.Input.MouseButton.Left)
            {
                // Marks the click handled while the canvas holds the mouse, so the press does not
                // bubble on to anything outside.
                if ((sender as Canvas).IsMouseCaptured) 
                    e.Handled = true;
            }
        }

        #endregion //StartHandlers

        #region ActualStartImplementation

        /// <summary>
        /// Calls the corresponding down handler based on the mode
        /// </summary>
        private void Down(TouchDevice touchDevice, Point location, Canvas localCanvas)
        {
            // With no view model or no mode, presses go to the controls below the overlay.
            if (_annotationViewModel == null || _annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.None)
            {
                return;
            }

            // If another kind of input holds the canvas, this press starts nothing.
            if (!CaptureDevice(touchDevice, localCanvas))
            {
                return;
            }

            int id = -1;
            
            if (touchDevice != null)
            {
                id = touchDevice.Id;
            }

            // Stays true until the next Up from any device.
            _annotationViewModel.IsAnnotating = true;
           
            //Ensure the inner canvas is properly focused
            if (!_innerCanvas.Focusable)
            {
                _innerCanvas.Focusable = true;
                _innerCanvas.Focus();
                _innerCanvas.Focusable = false;
            }
            else
            {
                _innerCanvas.Focus();
            }
            
            if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Freeze 
                || _annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Erase)
            {
                // Each erase gesture ticks the operation count once on press, as drawing gestures
                // do not.
                _annotationViewModel.TickOperationCount();
                //Meant to only capture one erasing engine, end up having multiple mouse and touch device ids
                if (_currentErasingId == null)
                {
                    _currentErasingId = id;
                }
            }
            else
            {
                switch (_annotationViewModel.CurrentMode)
                {
                    case AnnotationViewModel.AnnotationMode.Arrow:
                        ArrowDown(id, location, localCanvas);
                        break;
                    case AnnotationViewModel.AnnotationMode.Rectangle:
                        ShapeDown(id, location, localCanvas);
                        break;
                    case AnnotationViewModel.AnnotationMode.Ellipse:
                        ShapeDown(id, location, localCanvas);
                        break;
                    case AnnotationViewModel.AnnotationMode.Text:
                        TextDown(location, localCanvas);
                        break;
                    case AnnotationViewModel.AnnotationMode.Free:
                        FreeDown(id, location, localCanvas);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the Down event on the canvas for free annotation types
        /// </summary>
        /// <param name="deviceId">Device id active during the event</param>
        /// <param name="location">Location of the down</param>
        private void FreeDown(int deviceId, Point location, Canvas localCanvas)
        {
            // A device that is already drawing cannot start a second mark.
            if (_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
            PathGeometry path = new PathGeometry();
            PathFigure pathFigure = new PathFigure();
            pathFigure.StartPoint = location;
            path.Figures.Add(pathFigure);
            // Added to the collection at once, so the stroke shows while it is drawn; the undo
            // entry is made on Up.
            PathAnnotation annotation = new PathAnnotation(_annotationViewModel.CurrentThickness, _annotationViewModel.CurrentColor, path, PathAnnotation.AnnotationType.Free);
            _activeAnnotations[deviceId] = annotation;
            _annotationViewModel.Annotations.Add(annotation);
        }

        /// <summary>
        /// Handles the Down event on the canvas for shape annotation types
        /// </summary>
        /// <param name="deviceId">Device id active during the event</param>
        /// <param name="location">Location of the down</param>
        private void ShapeDown(int deviceId, Point location, Canvas localCanvas)
        {
            // Each device can build only one shape at a time.
            if (_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
            //If this is not a Touch event on a tablet - react instantly : create the annotation  
            //or if it is a touch event, if the timer has already begun,
            // the first fingertouch was registered and another signal is a second touch for our ellipse to end at

            if (deviceId == -1 || !_connectionTimer.IsEnabled)
            {
                //the first touch - we need to capture it and possibly create a rectangle if there is only one touch, else, do nothing
                if (deviceId != -1)
                {
                    // Keep this touch so a second finger landing within the window can finish the
                    // shape from this corner.
                    _connectionTimer.Start();
                    _lastTouchId = deviceId;
                    _lastTouchPoint = location;
                }
                //draw the ellipse from the given starting point
                PathGeometry path = new PathGeometry();
                path.Figures.Add(new PathFigure());
                path.Figures[0].StartPoint = location;
                PathAnnotation annotation = new PathAnnotation(_annotationViewModel.CurrentThickness, _annotationViewModel.CurrentColor, path, PathAnnotation.AnnotationType.Free);
                if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Ellipse)
                {
                    // Add throws if the key is already there; the check at the top of this method,
                    // together with ShapeUp removing the entry, keeps it from being there.
                    _activeShapeStartingPoint.Add(deviceId, location);
                    annotation.Type = PathAnnotation.AnnotationType.Ellipse;
                }
                else
                {
                    annotation.Type = PathAnnotation.AnnotationType.Rectangle;
                }
                
                _activeAnnotations[deviceId] = annotation;
                _annotationViewModel.Annotations.Add(annotation);
                return;
            }
            //else if the timer was already running and this is a second touch event
            _connectionTimer.Stop();

            
            Annotation activeAnnotation;
            _activeAnnotations.TryGetValue(_lastTouchId, out activeAnnotation);
            if (activeAnnotation != null)
            {
                if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Rectangle)
                {
                    (activeAnnotation as PathAnnotation).PathData = DrawRectangle(_lastTouchPoint, location);
                }
                else //Ellipse
                {
                    (activeAnnotation as PathAnnotation).PathData = DrawEllipse(_lastTouchPoint, location);
                }
            }

            //Go trigger the up event
            ShapeUp(_lastTouchId, localCanvas);
           
        }

        /// <summary>
        /// Handles the Down event on the canvas for arrow annotation types
        /// </summary>
        /// <param name="deviceId">Device id active during the event</param>
        /// <param name="location">Location of the down</param>
        private void ArrowDown(int deviceId, Point location, Canvas localCanvas)
        {
            if (_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
            // Two figures, shaft then head; ArrowMove fills both in and does nothing to paths with
            // any other count.
            PathGeometry path = new PathGeometry();
            path.Figures.Add(new PathFigure());
            path.Figures.Add(new PathFigure());
            path.Figures[0].StartPoint = location;
            path.Figures[0].StartPoint = location;
            PathAnnotation annotation = new PathAnnotation(_annotationViewModel.CurrentThickness, _annotationViewModel.CurrentColor, path, PathAnnotation.AnnotationType.Arrow);
            _activeAnnotations[deviceId] = annotation;
            _annotationViewModel.Annotations.Add(annotation);
        }

        /// <summary>
        /// Handles the down event for text tyes
        /// </summary>
        /// <param name="location">Location of the down</param>
        private void TextDown(Point location, Canvas localCanvas)
        {
            // Starts empty and in editing mode; PlaceTextBox drops it if focus leaves with only
            // whitespace in it.
            TextAnnotation tempText = new TextAnnotation(_annotationViewModel.CurrentTextSize, _annotationViewModel.CurrentColor, "", location);
            tempText.IsEditing = true;
            // The box may not grow past the right or bottom edge of the canvas from where it was
            // placed.
            tempText.MaxHeight  = _innerCanvas.ActualHeight - location.Y;
            tempText.MaxWidth = _innerCanvas.ActualWidth - location.X;
            _annotationViewModel.Annotations.Add(tempText);
        }

        #endregion //ActualStartImplementation

        #region StopHandlers - Touches

        /// <summary>
        /// Called for mouse up
        /// </summary>
        private void InnerCanvas_MouseUp(object sender, MouseButtonEventArgs args)
        {
            if (args.ChangedButton == MouseButton.Left)
            {
                Up(null, sender as Canvas);
            }
        }
       
        /// <summary>
        /// Called for touch up
        /// </summary>
        private void InnerCanvas_TouchUp(object sender, TouchEventArgs args)
        {
            //Calls common Up
            Up(args.TouchDevice, sender as Canvas);
        }

        #endregion //StopHandlers

        #region ActualUpImplementation
       
        /// <summary>
        /// Common up handler
        /// </summary>
        private void Up(TouchDevice touchDevice, Canvas localCanvas)
        {
            // Capture is released even in mode None, so a mode change in the middle of a gesture
            // cannot leave the mouse or a touch held.
            if (_annotationViewModel == null)
            {
                return;
            }

            int id = -1;

            if (touchDevice != null)
            {
                id = touchDevice.Id;
            }
           
            //Release all captures
            ReleaseDevice(touchDevice, localCanvas);
            _annotationViewModel.IsAnnotating = false;

            // Frees the erasing slot only when the erasing device lifts; other devices lifting
            // leave it alone.
            if (_currentErasingId == id)
            {
                _currentErasingId = null;
            }

            if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.None)
            {
                return;
            }

            //Depending on the mode, calls the corresponding UP handler , defined below
            switch (_annotationViewModel.CurrentMode)
            {
                case AnnotationViewModel.AnnotationMode.Arrow:
                    ArrowUp(id, localCanvas);
                    break;
                case AnnotationViewModel.AnnotationMode.Rectangle:
                    ShapeUp(id, localCanvas);
                    break;
                case AnnotationViewModel.AnnotationMode.Ellipse:
                    ShapeUp(id, localCanvas);
                    break;
                case AnnotationViewModel.AnnotationMode.Free:
                    FreeUp(id, localCanvas);
                    break;
                case AnnotationViewModel.AnnotationMode.Freeze:
                case AnnotationViewModel.AnnotationMode.Erase:
                    // Everything erased or split during the gesture goes in as one undo entry. The
                    // list is cleared right after; whether AddToUndoStack kept its own copy is not
                    // shown.
                    _annotationViewModel.AddToUndoStack(_changedAnnotations);
                    _changedAnnotations.Clear();
                    break;
            }
        }

        /// <summary>
        /// Handles the Up event on the canvas for free annotation types
        /// </summary>
        /// <param name="deviceId">Device id active during the event</param>
        private void FreeUp(int deviceId, Canvas localCanvas)
        {
            if (!_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
            Annotation currentAnnotation;
            _activeAnnotations.TryGetValue(deviceId, out currentAnnotation);
            // The mark stays on screen; only its link to the device ends, and it goes on the undo
            // stack as an addition at its current index.
            _activeAnnotations.Remove(deviceId);
            _annotationViewModel.AddToUndoStack(new List<UndoRedoItemAnnotation>() 
                        {new UndoRedoItemAnnotation(_annotationViewModel.Annotations.IndexOf(currentAnnotation), currentAnnotation, true)});
        }
        
        /// <summary>
        /// Handles the Up event on the canvas for arrow annotation types
        /// </summary>
        /// <param name="deviceId">Device id active during the event</param>
        private void ArrowUp(int deviceId, Canvas localCanvas)
        {
            // Lifting a device that has no arrow in progress does nothing.
            if (_activeAnnotations.Keys.Contains(deviceId))
            {
                Annotation currentAnnotation;
                _activeAnnotations.TryGetValue(deviceId, out currentAnnotation);
                _activeAnnotations.Remove(deviceId);
               _annotationViewModel.AddToUndoStack(new List<UndoRedoItemAnnotation>() 
                        {new UndoRedoItemAnnotation(_annotationViewModel.Annotations.IndexOf(currentAnnotation), currentAnnotation, true)});
            }
        }
        
        /// <summary>
        /// Handles the Up event on the canvas for shape annotation types
        /// </summary>
        /// <param name="deviceId">Device id active during the event</param>
        private void ShapeUp(int deviceId, Canvas localCanvas)
        {
            if (!_activeAnnotations.Keys.Contains(deviceId))
            {
                return;
            }
            Annotation currentAnnotation;
            _activeAnnotations.TryGetValue(deviceId, out currentAnnotation);
            // The undo entry is made before the entry is removed so the mark can still be looked
            // up by its device.
            if (currentAnnotation != null)
            {
                _annotationViewModel.AddToUndoStack(new List<UndoRedoItemAnnotation>() 
                        {new UndoRedoItemAnnotation(_annotationViewModel.Annotations.IndexOf(currentAnnotation), currentAnnotation, true)});
            }
            _activeAnnotations.Remove(deviceId);

            //Make sure ellipse cleans up starting point
            if (_annotationViewModel.CurrentMode != AnnotationViewModel.AnnotationMode.Rectangle)
            {
                // Only ellipses put a start point in this map, so only they need it removed.
                _activeShapeStartingPoint.Remove(deviceId);
            }
        }

        #endregion //ActualUpImplementation

        #region ProperEnterHandling

        //Used only for text box annotation, determines enter handling and moving focus off the text box when appropriate
        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
            // The TextBox's DataContext is the TextAnnotation from the DataTemplate.
            TextAnnotation currentText = (sender as TextBox).DataContext as TextAnnotation;
            // Boxes that have been placed are read-only, and Return does nothing in them.
            if (!currentText.IsEditing)
            {
                return;
            }
            TextBox currentTextBox = sender as TextBox;
            if (e.Key == Key.Return || e.Key == Key.Return)
            {
                // Ctrl+Return puts a line break at the end of the text and moves the caret one
                // place on from where it was.
                if (Keyboard.Modifiers == ModifierKeys.Control)
                {
                    int selectionStart = currentTextBox.SelectionStart;
                    currentTextBox.Text += "\n";
                    currentTextBox.SelectionStart = selectionStart + 1;
                }
                else
                {
                    // Plain Return finishes the note; moving focus to the canvas makes
                    // PlaceTextBox commit it.
                    currentText.IsEditing = false;
                    if (!_innerCanvas.Focusable)
                    {
                        _innerCanvas.Focusable = true;
                        _innerCanvas.Focus();
                        _innerCanvas.Focusable = false;
                    }
                    else
                    {
                        _innerCanvas.Focus();
                    }
                }
            }
        }
        
        /// <summary>
        /// Runs when the text box is about to lose keyboard focus, and commits the text into the
        /// view model.
        /// </summary>
        private void PlaceTextBox(object sender, RoutedEventArgs e)
        {
            TextBox currentTextBox = sender as TextBox;
            TextAnnotation currentText = currentTextBox.DataContext as TextAnnotation;
            if (currentText != null)
            {
                // The text is copied across here, so the annotation holds what was typed even if
                // the binding has not pushed it yet.
                currentText.Text = currentTextBox.Text;
                currentText.IsEditing = false;
                // A note with text goes on the undo stack as an addition; an empty or
                // whitespace-only note is taken away, so it leaves no undo entry.
                if (!String.IsNullOrWhiteSpace(currentText.Text))
                {
                    _annotationViewModel.AddToUndoStack(new List<UndoRedoItemAnnotation>() 
                        {new UndoRedoItemAnnotation(_annotationViewModel.Annotations.IndexOf(currentText), currentText, true)});
                }
                else
                {
                    _annotationViewModel.Annotations.Remove(currentText);
                }
            }
        }

        #endregion //ProperEnterHandling

        #region Erasing

        /// <summary>
        /// Erasing is driven by the marks themselves: each Path or TextBox calls this as a pointer
        /// moves across it, once the canvas has let go of capture.
        /// </summary>
        private void AnnotationHitTest(object sender, TouchEventArgs args)
        {
            if (_annotationViewModel.CurrentMode != AnnotationViewModel.AnnotationMode.Freeze
                && _annotationViewModel.CurrentMode != AnnotationViewModel.AnnotationMode.Erase)
            {
                return;
            }

            CommonHitTest(sender, args.TouchDevice.GetTouchPoint(_innerCanvas).Position, args.TouchDevice.Id);
            // Marked handled so the move does not bubble up to the canvas handlers.
            args.Handled = true;
        }
        
        private void AnnotationHitTest(object sender, MouseEventArgs args)
        {
            // Mouse.LeftButton is read here because a move over a mark is only an erase while the
            // button is down.
            if (Mouse.LeftButton != MouseButtonState.Pressed || (_annotationViewModel.CurrentMode != AnnotationViewModel.AnnotationMode.Freeze
                && _annotationViewModel.CurrentMode != AnnotationViewModel.AnnotationMode.Erase))
            {
                return;
            }

            CommonHitTest(sender, args.GetPosition(_innerCanvas), -1);
            args.Handled = true;
        }

        private void CommonHitTest(object sender, Point position, int deviceId)
        {
            // Moves from any device other than the one that began erasing are ignored.
            if (_currentErasingId != deviceId)
            {
                return;
            }
            int indexOfChangedAnnotation;
            //Handles text erasing, both kinds
            if (sender is TextBox)
            {
                // Text notes have no part-erase; in both erase modes the whole note is taken away.
                if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Erase 
                    || _annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Freeze)
                {
                    var editingObj = (sender as TextBox).DataContext as TextAnnotation;
                    if (editingObj == null || !editingObj.AllowRemoval)
                    {
                        return;
                    }
                    // The index is read before removal so undo can put the note back in the same
                    // place in the stacking order.
                    indexOfChangedAnnotation = _annotationViewModel.Annotations.IndexOf(editingObj);
                    _annotationViewModel.Annotations.Remove(editingObj);
                    _changedAnnotations.Add(new UndoRedoItemAnnotation(indexOfChangedAnnotation, editingObj, false));
                }
            }
            //Handles path erasing, both kinds 
            else if (sender is System.Windows.Shapes.Path)
            {
                PathAnnotation drawing = (sender as Path).DataContext as PathAnnotation;
                if (drawing == null || !drawing.AllowRemoval)
                {
                    return;
                }
                //Handles the object erase, removing the whole annotation
                if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Erase)
                {
                    // Whole-mark erase: the mark and its old index go into the gesture's undo
                    // list.
                    indexOfChangedAnnotation = _annotationViewModel.Annotations.IndexOf(drawing);
                    _annotationViewModel.Annotations.Remove(drawing);
                    _changedAnnotations.Add(new UndoRedoItemAnnotation(indexOfChangedAnnotation, drawing, false));
                }
                //Handles the area freeze
                else if (_annotationViewModel.CurrentMode == AnnotationViewModel.AnnotationMode.Freeze)
                {
                    StrokeCollection strokesToErase;
                    //Ellipse's start point isn't visible to the outside world so we have to turn it into a path that simulates it
                    if (drawing.Type == PathAnnotation.AnnotationType.Ellipse)
                    {
                        // An ellipse is made of arcs, which PathToStroke cannot read, so it is
                        // first turned into straight line pieces.
                        strokesToErase = PathToStroke(ConvertEllipseToLinearPath(sender as Path));
                    }
                    else
                    {
                        strokesToErase = PathToStroke(sender as Path);
                    }
                    StrokeCollection erasedStrokes = new StrokeCollection();
                    Collection<Point> positionCollection = new Collection<Point> {position};
                    // The eraser tip is as wide as the current pen thickness, not the thickness of
                    // the mark being erased.
                    EllipseStylusShape shape = new EllipseStylusShape(_annotationViewModel.CurrentThickness, _annotationViewModel.CurrentThickness);
                    int n = strokesToErase.Count;
                    for (int i = 0; i < n; i++)
                    {
                        // GetEraseResult returns the pieces of the stroke left outside the eraser
                        // tip: none, one, or more if the tip splits the stroke.
                        StrokeCollection erased = strokesToErase[i].GetEraseResult(positionCollection, shape);
                        erasedStrokes.Add(erased);
                    }
                    indexOfChangedAnnotation = _annotationViewModel.Annotations.IndexOf(drawing);
                    // The original mark is removed and each piece that is left is added as a new
                    // mark, all within one undo list, so a single undo brings back the whole
                    // original.
                    _annotationViewModel.Annotations.Remove(drawing);
                    _changedAnnotations.Add(new UndoRedoItemAnnotation(indexOfChangedAnnotation, drawing, false));
                    //reconvert the erased strokes back into a path that will fit in our datetype
                    foreach(Stroke stroke in erasedStrokes)
                    {
                        PathAnnotation newPath = StrokeToPathAnnotation(stroke);
                        if(newPath != null)
                        {
                            // Each piece goes in at the original index, so the pieces keep the
                            // original's place in the stacking order; later pieces end up ahead of
                            // earlier ones.
                            _annotationViewModel.Annotations.Insert(indexOfChangedAnnotation, newPath);
                            _changedAnnotations.Add(new UndoRedoItemAnnotation(indexOfChangedAnnotation, newPath, true));
                        }
                    }
                    
                }
            }
        }
        
        #endregion //Erasing

        #region HelperMethodsForErasing

        /// <summary>
        /// Each figure becomes one stroke through its start point and segment end points. Every
        /// segment has to be a LineSegment, and Stroke has to be a SolidColorBrush.
        /// </summary>
        private StrokeCollection PathToStroke(Path toConvert)
        {
            if (toConvert == null)
            {
                return null;
            }
            StrokeCollection returnValue = new StrokeCollection();
            DrawingAttributes attrib = new DrawingAttributes();
            // The stroke keeps the mark's color and width, which StrokeToPathAnnotation reads back
            // when it rebuilds the pieces.
            attrib.Color = (toConvert.Stroke as SolidColorBrush).Color;
            attrib.Height = toConvert.StrokeThickness;
            attrib.Width = toConvert.StrokeThickness;
            foreach (PathFigure figure in (toConvert.Data as PathGeometry).Figures)
            {
                StylusPointCollection newStroke = new StylusPointCollection();
                newStroke.Add(new StylusPoint(figure.StartPoint.X, figure.StartPoint.Y));
                foreach (LineSegment segment in figure.Segments)
                {
                    newStroke.Add(new StylusPoint(segment.Point.X, segment.Point.Y));
                }
                returnValue.Add(new Stroke(newStroke, attrib));
            }
            return returnValue;
        }

        /// <summary>
        /// Turns one erase piece back into a single-figure freehand path; a piece with only one
        /// point gives null and is dropped.
        /// </summary>
        private PathAnnotation StrokeToPathAnnotation(Stroke toConvert)
        {
            PathGeometry path = new PathGeometry(); 
            if (toConvert.StylusPoints.Count == 1)
            {
                return null;
            }
            PathFigure fig = new PathFigure();
            // deal with the initial point
            fig.StartPoint = new Point(toConvert.StylusPoints.ElementAt(0).X, toConvert.StylusPoints.ElementAt(0).Y);
            // Removes the first point from the stroke passed in, as it is now the figure's
            // StartPoint.
            toConvert.StylusPoints.RemoveAt(0);

            foreach (StylusPoint point in toConvert.StylusPoints)
            {
                fig.Segments.Add(new LineSegment(new Point(point.X, point.Y), true));
            }
            path.Figures.Add(fig);
            // Whatever the original type was, the rebuilt piece is always Free, so later
            // part-erases read it as straight segments.
            return new PathAnnotation(toConvert.DrawingAttributes.Height, new SolidColorBrush(toConvert.DrawingAttributes.Color), path, PathAnnotation.AnnotationType.Free);
        }

        private Path ConvertEllipseToLinearPath(Path ellipse)
        {
            // Reads the first half arc that DrawEllipse made: its start and end points lie on
            // opposite sides of the ellipse, so their midpoint is the center.
            PathFigure fig = (ellipse.Data as PathGeometry).Figures[0];
            ArcSegment word = fig.Segments[0] as ArcSegment;
            Point start = fig.StartPoint;
            Point end = word.Point;
            Point center = new Point((start.X + end.X) / 2, (start.Y + end.Y) / 2);
            // ArcSegment.Size holds radii, which are half the width and half the height of the
            // box.
            double XRad = word.Size.Width;
            double YRad = word.Size.Height;
            // One point per degree. Adding up floating-point steps may end the loop just short of
            // 2 pi, so the ring may not quite close.
            double pointsPerRotation = 360;
            PointCollection myPointCollection = new PointCollection();
            for (double theta = 0; theta <= 2 * Math.PI; theta += 2 * Math.PI / pointsPerRotation)
            {
                myPointCollection.Add(new Point(center.X + XRad * Math.Cos(theta),
                                                center.Y + YRad * Math.Sin(theta)));
            }
            PathFigure myPathFigure = new PathFigure();
            // The first point is both the start point and the first segment, which gives a
            // zero-length first segment.
            myPathFigure.StartPoint = myPointCollection[0];
            for (int i = 0; i < myPointCollection.Count; i++)
            {
                myPathFigure.Segments.Add(new LineSegment(myPointCollection[i], true));
            }
            PathGeometry myPathGeometry = new PathGeometry();
            myPathGeometry.Figures.Add(myPathFigure);
            
            return new Path() { Stroke = ellipse.Stroke, StrokeThickness = ellipse.StrokeThickness, Data = myPathGeometry };
        }

        #endregion //HelperMethodsForErasing
    }
}
