// The pan/tilt/zoom actions VidyoPTZManager queues and the VISCA commands it sends
// to a Vidyo room camera (through the Vidyo client's camera control). Commands are the standard
// VISCA byte strings, written as space-separated hex bytes ("81 01 04 07 00 FF"); positions are
// kept as the camera reports them, four nibble bytes ("0p 0q 0r 0s"), and go back unchanged.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils
{
    internal class PTZAction
    {
        public PTZActionType Type { get; set; }
        public CameraMovementArgs MoveArgs { get; set; }
        /// <summary>The camera position fetched for the action (when it needs one).</summary>
        public CameraPosition CameraPosition { get; set; }
        /// <summary>When processing of the action began (UTC), for the global time-out.</summary>
        public DateTime Started { get; set; }
    }

    internal class VISCACommand
    {
        public PTZCommandType Type { get; set; }
        public VISCACommandArgs CommandArgs { get; set; } = new VISCACommandArgs();
        /// <summary>Why a command could not be built (its Type then says it is not the command asked for).</summary>
        public string BuildProblem { get; set; }
    }

    internal static class VISCACommandLibrary
    {
        private const int MAX_PAN_SPEED = 0x18;
        private const int MAX_TILT_SPEED = 0x14;
        private const int MAX_ZOOM_SPEED = 0x07;
        private const int MAX_ZOOM_POSITION = 0x4000;
        /// <summary>Horizontal field of view at the widest zoom, in degrees, and the optical zoom ratio.</summary>
        private const double WIDE_FIELD_OF_VIEW = 70.0;
        private const double MAX_OPTICAL_ZOOM = 12.0;
        /// <summary>Degrees one pan/tilt position unit turns the camera.</summary>
        private const double DEGREES_PER_UNIT = 0.075;

        internal static VISCACommand BuildDynamicZoomCommand(CameraMovementArgs moveArgs)
        {
            VISCACommand command = new VISCACommand { Type = PTZCommandType.DynamicZoom };
            command.CommandArgs.ZoomDirection = moveArgs.ZoomDirection;
            command.CommandArgs.ZoomSpeed = Math.Max(0, Math.Min(MAX_ZOOM_SPEED, moveArgs.ZoomSpeed)).ToString("X");
            if (moveArgs.ZoomDirection == ZoomDirection.Stop)
            {
                command.Type = PTZCommandType.DynamicZoomStop;
                command.BuildProblem = "No zoom direction was given.";
            }
            return command;
        }

        /// <summary>
        /// Pan and tilt towards the drag: the speed grows with the drag's share of half the display
        /// and shrinks as the camera zooms in.
        /// </summary>
        internal static VISCACommand BuildDynamicPanTiltCommand(CameraMovementArgs moveArgs, string zoomPosition)
        {
            VISCACommand command = new VISCACommand { Type = PTZCommandType.DynamicPanTilt };
            if (moveArgs.DisplayWidth <= 0 || moveArgs.DisplayHeight <= 0)
            {
                command.Type = PTZCommandType.None;
                command.BuildProblem = "The display has no size.";
                return command;
            }
            if (moveArgs.XDelta == 0 && moveArgs.YDelta == 0)
            {
                command.Type = PTZCommandType.None;
                command.BuildProblem = "There is no movement.";
                return command;
            }

            double magnification = Magnification(zoomPosition);
            command.CommandArgs.PanDirection = moveArgs.XDelta > 0 ? PanDirection.Right : moveArgs.XDelta < 0 ? PanDirection.Left : PanDirection.Stop;
            command.CommandArgs.TiltDirection = moveArgs.YDelta > 0 ? TiltDirection.Down : moveArgs.YDelta < 0 ? TiltDirection.Up : TiltDirection.Stop;
            command.CommandArgs.PanSpeed = Speed(moveArgs.XDelta, moveArgs.DisplayWidth / 2.0, MAX_PAN_SPEED, magnification).ToString("X2");
            command.CommandArgs.TiltSpeed = Speed(moveArgs.YDelta, moveArgs.DisplayHeight / 2.0, MAX_TILT_SPEED, magnification).ToString("X2");
            return command;
        }

        /// <summary>
        /// Turns the camera so the clicked point becomes the centre: the click's offset from the centre
        /// of the display, as a share of the field of view at the current zoom.
        /// </summary>
        internal static VISCACommand BuildPanTiltByAbsoluteAmountCommand(CameraMovementArgs moveArgs, string zoomPosition, bool invertPan, bool invertTilt)
        {
            VISCACommand command = new VISCACommand { Type = PTZCommandType.PanTiltByAbsoluteAmount };
            if (moveArgs.DisplayWidth <= 0 || moveArgs.DisplayHeight <= 0)
            {
                command.Type = PTZCommandType.None;
                command.BuildProblem = "The display has no size.";
                return command;
            }

            double horizontalFieldOfView = WIDE_FIELD_OF_VIEW / Magnification(zoomPosition);
            double verticalFieldOfView = horizontalFieldOfView * moveArgs.DisplayHeight / moveArgs.DisplayWidth;
            double panDegrees = (moveArgs.XPos - moveArgs.DisplayWidth / 2.0) / moveArgs.DisplayWidth * horizontalFieldOfView;
            // Screen y grows downwards, camera tilt grows upwards.
            double tiltDegrees = (moveArgs.DisplayHeight / 2.0 - moveArgs.YPos) / moveArgs.DisplayHeight * verticalFieldOfView;
            int panUnits = (int)Math.Round(panDegrees / DEGREES_PER_UNIT) * (invertPan ? -1 : 1);
            int tiltUnits = (int)Math.Round(tiltDegrees / DEGREES_PER_UNIT) * (invertTilt ? -1 : 1);

            command.CommandArgs.PanSpeed = MAX_PAN_SPEED.ToString("X2");
            command.CommandArgs.TiltSpeed = MAX_TILT_SPEED.ToString("X2");
            command.CommandArgs.AmountToPan = ToNibbles(panUnits);
            command.CommandArgs.AmountToTilt = ToNibbles(tiltUnits);
            return command;
        }

        internal static VISCACommand BuildPanTiltToAbsolutePositionCommand(CameraMovementArgs moveArgs)
        {
            VISCACommand command = new VISCACommand { Type = PTZCommandType.PanTiltToAbsolutePosition };
            command.CommandArgs.PanSpeed = MAX_PAN_SPEED.ToString("X2");
            command.CommandArgs.TiltSpeed = MAX_TILT_SPEED.ToString("X2");
            command.CommandArgs.TargetPanPosition = moveArgs.TargetPanPosition;
            command.CommandArgs.TargetTiltPosition = moveArgs.TargetTiltPosition;
            return command;
        }

        internal static VISCACommand BuildZoomToAbsolutePositionCommand(CameraMovementArgs moveArgs)
        {
            VISCACommand command = new VISCACommand { Type = PTZCommandType.ZoomToAbsolutePosition };
            command.CommandArgs.TargetZoomPosition = moveArgs.TargetZoomPosition;
            return command;
        }

        /// <summary>The VISCA bytes of a command to camera 1, as space-separated hex.</summary>
        internal static string BuildCommandString(VISCACommand command)
        {
            VISCACommandArgs args = command.CommandArgs ?? new VISCACommandArgs();
            string panSpeed = args.PanSpeed ?? MAX_PAN_SPEED.ToString("X2");
            string tiltSpeed = args.TiltSpeed ?? MAX_TILT_SPEED.ToString("X2");
            switch (command.Type)
            {
                case PTZCommandType.QueryPanTiltPosition:
                    return "81 09 06 12 FF";
                case PTZCommandType.QueryZoomPosition:
                    return "81 09 04 47 FF";
                case PTZCommandType.PanTiltByAbsoluteAmount:
                    return Join("81 01 06 03", panSpeed, tiltSpeed, args.AmountToPan, args.AmountToTilt, "FF");
                case PTZCommandType.PanTiltToAbsolutePosition:
                    return Join("81 01 06 02", panSpeed, tiltSpeed, args.TargetPanPosition, args.TargetTiltPosition, "FF");
                case PTZCommandType.ZoomToAbsolutePosition:
                    return Join("81 01 04 47", args.TargetZoomPosition, "FF");
                case PTZCommandType.DynamicPanTilt:
                    return Join("81 01 06 01", panSpeed, tiltSpeed, ((int)args.PanDirection).ToString("X2"), ((int)args.TiltDirection).ToString("X2"), "FF");
                case PTZCommandType.DynamicZoom:
                    int zoomSpeed = int.TryParse(args.ZoomSpeed, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int speed) ? speed : 0;
                    return Join("81 01 04 07", (((int)args.ZoomDirection << 4) | zoomSpeed).ToString("X2"), "FF");
                case PTZCommandType.DynamicPanTiltStop:
                    return Join("81 01 06 01", panSpeed, tiltSpeed, "03 03 FF");
                case PTZCommandType.DynamicZoomStop:
                    return "81 01 04 07 00 FF";
                default:
                    return string.Empty;
            }
        }

        private static string Join(params string[] parts)
        {
            return string.Join(" ", parts.Where(part => !string.IsNullOrEmpty(part)));
        }

        /// <summary>1 at the widest zoom up to MAX_OPTICAL_ZOOM at the narrowest; 1 for an unknown zoom.</summary>
        private static double Magnification(string zoomPosition)
        {
            int zoom = FromNibbles(zoomPosition);
            zoom = Math.Max(0, Math.Min(MAX_ZOOM_POSITION, zoom));
            return 1 + (MAX_OPTICAL_ZOOM - 1) * zoom / MAX_ZOOM_POSITION;
        }

        private static int Speed(int delta, double halfSize, int maxSpeed, double magnification)
        {
            if (delta == 0)
            {
                return 1;
            }
            double share = Math.Min(1.0, Math.Abs(delta) / halfSize);
            return Math.Max(1, (int)Math.Round(share * maxSpeed / magnification));
        }

        /// <summary>A signed 16-bit value as four nibble bytes ("0p 0q 0r 0s").</summary>
        internal static string ToNibbles(int value)
        {
            int word = value & 0xFFFF;
            return string.Join(" ", new[] { 12, 8, 4, 0 }.Select(shift => ((word >> shift) & 0xF).ToString("X2")));
        }

        /// <summary>The value of four nibble bytes ("0p 0q 0r 0s"); 0 for anything else.</summary>
        internal static int FromNibbles(string nibbles)
        {
            if (string.IsNullOrWhiteSpace(nibbles))
            {
                return 0;
            }
            string[] bytes = nibbles.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (bytes.Length != 4)
            {
                return 0;
            }
            int value = 0;
            foreach (string b in bytes)
            {
                if (!int.TryParse(b, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int nibble))
                {
                    return 0;
                }
                value = (value << 4) | (nibble & 0xF);
            }
            return value;
        }
    }
}
