/*
 * Turns a 3D cube a quarter turn to move from one element to another. Setup puts the outgoing
 * element on the front face and the incoming one on the left or right face, and sizes the faces to
 * the available area. Play then rotates the cube over 750 ms. When the rotation completes, the
 * faces are emptied, the rotation is removed and the caller's callback runs, so Setup must come
 * before Play on each instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;
using Epic.Clinical.ICU.ICUMonitor.Utilities;
using System.Runtime.CompilerServices;
using System.Security.Policy;

namespace Epic.Clinical.ICU.TransitionLibrary
{
    /// <summary>
    /// Interaction logic for CubeTransition.xaml
    /// </summary>
    public partial class CubeTransition : Transition
    {
        Duration _animationDuration = new Duration(new TimeSpan(0, 0, 0, 0, 750));
        double _spinDegrees;
        TransitionFinishedDelegate _callback;

        public CubeTransition()
        {
            InitializeComponent();
        }

        public override PerformanceModeEnum PerformanceMode
        {
            get
            {
                return PerformanceModeEnum.High;
            }
        }

        public override void Setup(FrameworkElement From, FrameworkElement To, TransitionDirection Direction, Size AvailableSize)
        {
            _viewport.Height = AvailableSize.Height;
            _viewport.Width = AvailableSize.Width;
            // Works out to Height / Width. For an 800 by 600 area, the face corners get Y values
            // of 0.75 and -0.75.
            double offsetY = AvailableSize.Height / AvailableSize.Width * 2 / 2;
            this.SetCubeFaceGeometry(_cubeFront, offsetY);
            this.SetCubeFaceGeometry(_cubeLeft, offsetY);
            this.SetCubeFaceGeometry(_cubeRight, offsetY);
            _cubeFront.Visual = From;
            // LeftToRight brings the new element in on the left face with a +90 degree turn;
            // otherwise it comes in on the right face with -90.
            if (Direction == TransitionDirection.LeftToRight)
            {
                _cubeLeft.Visual = To;
                _spinDegrees = 90;
            }
            else
            {
                _cubeRight.Visual = To;
                _spinDegrees = -90;
            }
            // Both elements stay unclickable until the panel turns hit testing back on for the new
            // child once the turn is over.
            From.IsHitTestVisible = false;
            To.IsHitTestVisible = false;
        }

        public override void Play(TransitionFinishedDelegate Callback)
        {
            DoubleAnimation spinAnimation = new DoubleAnimation(0, _spinDegrees, _animationDuration);
            _callback = Callback;
            spinAnimation.Completed += new EventHandler(CubeAnimation_Completed);
            MonitorUtilities.AnimateOnceRendered(_spin, spinAnimation, AxisAngleRotation3D.AngleProperty);
        }

        void CubeAnimation_Completed(object sender, EventArgs e)
        {
            // Emptying the faces detaches both elements so the panel can make the new one its own
            // child again, since a WPF element can have only one visual parent.
            _cubeFront.Visual = null;
            _cubeRight.Visual = null;
            _cubeLeft.Visual = null;
            ((AnimationClock)sender).Completed -= new EventHandler(CubeAnimation_Completed);
            // Clearing the animation returns the angle to its base value, so a reused cube starts
            // unrotated.
            _spin.BeginAnimation(AxisAngleRotation3D.AngleProperty, null);
            if(_callback != null)
            {
                _callback(sender, e);
            }
        }

        private void SetCubeFaceGeometry(Viewport2DVisual3D CubeFace, double offsetY)
        {
            // A zero offset, as when the height is zero, leaves the face as it is.
            if (offsetY == 0)
            {
                return;
            }
            MeshGeometry3D geom = CubeFace.Geometry as MeshGeometry3D;
            if (geom == null)
            {
                return;
            }
            Point3DCollection positions = new Point3DCollection();
            // Reads the first four mesh positions, so each face needs at least four. Corners above
            // Y = 0 move to +offsetY, corners below move to -offsetY, and points on Y = 0 stay
            // put.
            for (int i = 0; i < 4; ++i)
            {
                Point3D pt = geom.Positions[i];
                if (pt.Y > 0)
                {
                    pt.Y = offsetY;
                }
                else if (pt.Y < 0)
                    pt.Y = -offsetY;
                positions.Add(pt);
            }
            geom.Positions = positions;
        }
    }
}
