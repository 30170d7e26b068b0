using Epic.Clinical.ICU.ICUMonitor.Utilities;
using Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls.Utils;
using System;
using System.Collections.Generic;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class ResolutionProcessingHelpers
    {
        /// <summary>
        /// This function takes in a list of available camera resolutions and filters to 
        /// keep only those resolutions in between the specified low and high resolution bounds,
        /// and then sorts them max -> min
        /// </summary>       
        /// <returns>A filtered and sorted list of resolutions </returns>
        public static List<Resolution> FilterAndSortResolutionsBySize(List<Resolution> availableResolutions, Resolution low, Resolution high)
        {
            List<Resolution> resolutionList = new List<Resolution>();
            if (availableResolutions != null && availableResolutions.Count > 0)
            {
                // Sorts the caller's list in place, so the caller sees its order change. Walking
                // it from the end then yields the kept entries largest first.
                availableResolutions.Sort();
                for (int i = availableResolutions.Count - 1; i >= 0; --i)
                {
                    var res = availableResolutions[i];
                    // Add resolution to availableResolutionsForView list only if it's 
                    // within [inputLowRes, inputHiRes] boundaries
                    if (res <= high && res >= low)
                    {
                        resolutionList.Add(res);
                    }
                }
            }

            // if we don't have presets for this particular view/camera, set resolutions to
            // lowres and/or hires to ensure a default resolution always exists
            if (resolutionList.Count == 0)
            {
                // MAX_RESOLUTION and MIN_RESOLUTION mean no bound was configured, so they are
                // never added as real choices. If both bounds are these defaults, the result stays
                // empty.
                if (high != Resolution.MAX_RESOLUTION)
                {
                    resolutionList.Add(high);
                }
                // When low equals high, it is added only once, so the fallback holds no duplicate.
                if ((low != Resolution.MIN_RESOLUTION) && (low != high))
                {
                    resolutionList.Add(low);
                }
            }

            // Never null. It holds at most two entries when nothing from the camera fell within
            // the bounds.
            return resolutionList;
        }

        /// <summary>
        /// This helper function determines the high and low resolution thresholds for a camera.
        /// If the camera is null or if either value is empty, the camera will default to MIN/MAX resolution.
        /// </summary>
        /// <param name="camera">The camera used for determining the HighRes and LowRes thresholds</param>
        /// <param name="low">The LowRes resolution for the camera</param>
        /// <param name="high">The MaxRes resolution for the camera</param>
        public static void GetHighAndLowResolutionThresholds(VDCamera camera, out Resolution low, out Resolution high)
        {
            // sets HiRes and LowRes to the value specified in webctrl.xml. If HiRes or LowRes are 
            // not specified, we default to max and min resolution, respectively
            if (camera != null && !string.IsNullOrEmpty(camera.HiRes))
            {
                high = new Resolution(camera.HiRes);
            }
            else
            {
                high = Resolution.MAX_RESOLUTION;
            }
            if (camera != null && !string.IsNullOrEmpty(camera.LowRes))
            {
                low = new Resolution(camera.LowRes);
            }
            else
            {
                low = Resolution.MIN_RESOLUTION;
            }

            // swap high/low if high < low
            if (high < low)
            {
                var tempRes = high;
                high = low;
                low = tempRes;
            }
        }

        /// <summary>
        /// Helper function that determines if there are mismatched aspect
        /// ratios for low/high thresholds and target ratios
        /// </summary>
        /// <param name="low">The lowres resolution</param>
        /// <param name="high">The highres resolution</param>
        /// <param name="targetAspectRatio">The target aspect ratio</param>
        /// <returns>True if we detect a mismatch, false if the resolutions match</returns>
        public static bool DetectMismatchedAspectRatios(Resolution low, Resolution high, double targetAspectRatio)
        {
            // A missing bound is reported as a mismatch, so callers treat it the same as an
            // unusable pair.
            if(low == null || high == null)
            {
                return true;
            }
            // Case 1: Lowres and Hires do not have the same aspect ratio, 
            // and lowres and hires are not default resolutions
            if (!low.AspectRatio().XEqualsY(high.AspectRatio()) &&
                 low != Resolution.MIN_RESOLUTION &&
                 high != Resolution.MAX_RESOLUTION)
            {
                return true;
            }

            // Case 2: Lowres has a different aspect ratio than the target
            if (low != Resolution.MIN_RESOLUTION &&
                !low.AspectRatio().XEqualsY(targetAspectRatio))
            {
                return true;
            }

            // Case 3: Hires has a different aspect ratio than the target
            if (high != Resolution.MAX_RESOLUTION &&
                !high.AspectRatio().XEqualsY(targetAspectRatio))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// This helper function tries to get the default resolution for a specific camera by 
        /// sending a request to the vapix service provider.
        /// </summary>
        /// <param name="vapixSP">the vapix service provider used for making requests</param>
        /// <returns>the default resolution, or null if it could not be determined</returns>
        public static Resolution GetDefaultResolutionForViewArea(IVAPIXServiceProvider vapixSP)
        {
            Resolution defaultResolution = null;
            // If SendCommand returns null, the ?. yields null and the method returns null. The
            // response is treated as key=value lines, one per line.
            string[] defaultResolutionForViewArea = vapixSP.SendCommand(VAPIX_COMMAND.DEFAULT_RESOLUTION_FOR_VIEW_AREA, null, false)?.Split('\n');
            // At least two lines are needed, because one line cannot hold both the width and the
            // height.
            if (defaultResolutionForViewArea != null && defaultResolutionForViewArea.Length > 1)
            {
                var viewAreaResponse = new List<string>(defaultResolutionForViewArea);
                string viewWidth = GetMatchingValueFromResponse(viewAreaResponse, "image width");
                string viewHeight = GetMatchingValueFromResponse(viewAreaResponse, "image height");

                int width;
                int height;
                // A missing key gives an empty string, which fails TryParse, so a partial response
                // gives null rather than a zero-sized resolution.
                if (Int32.TryParse(viewWidth.Trim(), out width) && Int32.TryParse(viewHeight.Trim(), out height))
                {
                    if (width > 0 && height > 0)
                    {
                        defaultResolution = new Resolution(width, height);
                    }
                }
            }

            return defaultResolution;
        }

        /// <summary>
        /// This helper function gets the available resolutions for the specified camera
        /// </summary>
        /// <param name="cameraResponse">the response from the most recent vapix request</param>
        /// <param name="camera">the newly selected camera for the newly created view</param>
        /// <param name="vapixSP">the vapix service provider used for making vapix requests</param>
        /// <returns>Returns a list of all available resolutions</returns>
        public static List<Resolution> GetAvailableResolutionsFromCamera(List<string> cameraResponse, VDCamera camera, VAPIXServiceProvider vapixSP)
        {
            Resolution defaultResolution = null;
            List<Resolution> availableResolutions = new List<Resolution>();
            // camera must not be null, since it is dereferenced here and in
            // EnsureDefaultResolution. View-specific values are read only for a camera that has a
            // number.
            if (camera.HasCameraNumber)
            {
                defaultResolution = GetDefaultResolutionForViewArea(vapixSP);
                // The out parameter replaces the list created above. The later camera-wide lookup
                // fills it only if this step found nothing.
                TryGetViewSpecificResolutionsFromCameraProperties(cameraResponse, camera, ref defaultResolution, out availableResolutions);
            }
            TryGetResolutionsForCamera(cameraResponse, ref availableResolutions);
            // This runs before the filter, because the filter keeps only entries that match the
            // default's aspect ratio and does nothing without a default.
            EnsureDefaultResolution(camera, ref defaultResolution, availableResolutions);
            FilterAvailableResolutionsToDefaultAspectRatio(defaultResolution, availableResolutions);
            return availableResolutions;
        }

        /// <summary>
        /// This function ensures that we have a default resolution for the new camera
        /// </summary>
        /// <param name="camera">the new camera</param>
        /// <param name="defaultResolution">the default resolution (if not null, do nothing)</param>
        /// <param name="availableResolutions">available list of resolutions for the view/camera (we'll add hi and lo if this is empty)</param>
        public static void EnsureDefaultResolution(VDCamera camera, ref Resolution defaultResolution, List<Resolution> availableResolutions)
        {
            // HiRes is added before LowRes, so when no default was found, HiRes becomes the
            // default through the step below.
            if (availableResolutions != null && availableResolutions.Count == 0)
            {
                if (!string.IsNullOrEmpty(camera.HiRes))
                {
                    availableResolutions.Add(new Resolution(camera.HiRes));
                }
                if (!string.IsNullOrEmpty(camera.LowRes))
                {
                    availableResolutions.Add(new Resolution(camera.LowRes));
                }
            }

            // An existing default is never overwritten. Only the first list entry is used as a
            // fallback.
            if (availableResolutions != null && availableResolutions.Count > 0 && defaultResolution == null)
            {
                defaultResolution = availableResolutions[0];
            }
        }

        // if we have a default resolution for the view, remove things with the wrong aspect ratio

        /// <summary>
        /// This function filters the list of available resolution with the same aspect ratio as the default resolution
        /// </summary>
        /// <param name="defaultResolution">the default resolution for the view/camera</param>
        /// <param name="availableResolutions">available list of resolutions for the view/camera</param>
        public static void FilterAvailableResolutionsToDefaultAspectRatio(Resolution defaultResolution, List<Resolution> availableResolutions)
        {
            bool cifResolution = false;
            // With no default resolution the list is left unchanged.
            if (availableResolutions != null && availableResolutions.Count > 0 && defaultResolution != null)
            {
                double aspectRatio = defaultResolution.AspectRatio();
                // now check for resolutions which have mismatched aspect ratio and cull them
                // (I'm just gathering a list for now in delete in one pass afterward even though it iterates a couple extra times)
                List<Resolution> resToDelete = new List<Resolution>();
                foreach (Resolution res in availableResolutions)
                {
                    // If a 'CIF' resolution exists, no resolutions are removed
                    if (res.IsCIF)
                    {
                        cifResolution = true;
                    }
                    if (!aspectRatio.XEqualsY(res.AspectRatio()))
                    {
                        resToDelete.Add(res);
                    }
                }
                // A single CIF entry anywhere in the list keeps every resolution, whatever its
                // aspect ratio.
                if (cifResolution == true)
                {
                    resToDelete.Clear();
                }
                foreach (Resolution res in resToDelete)
                {
                    // Remove deletes only the first equal entry per call. Duplicates each have
                    // their own entry in resToDelete, so all of them are removed.
                    availableResolutions.Remove(res);
                }
            }
        }

        /// <summary>
        /// This function tries to get resolutions for camera given the current resolutions  and reference
        /// to the avaible resolutions
        /// </summary>
        /// <param name="cameraResponse">response from the vapix service provider for the camera resolutions</param>
        /// <param name="availableResolutions">available list of resolutions for the view/camera (filled from the camera response if this is empty)</param>
        public static void TryGetResolutionsForCamera(List<string> cameraResponse, ref List<Resolution> availableResolutions)
        {
            // The camera-wide property is read only when no view-specific resolutions were found,
            // so those take precedence.
            if (availableResolutions == null || availableResolutions.Count == 0)
            {
                string availableResolutionsForCamera = GetMatchingValueFromResponse(cameraResponse, "Properties.Image.Resolution");
                // This replaces the list through ref, and the result is never null.
                availableResolutions = TryGetResolutionList(availableResolutionsForCamera);
            }
        }

        /// <summary>
        /// This function tries to get resolutions that are view specific
        /// </summary>
        /// <param name="cameraResponse">response from the most recent camera request</param>
        /// <param name="camera">the view's new camera</param>
        /// <param name="defaultResolution">the view's default resolution (if null we will try to grab it)</param>
        /// <param name="availableResolutions">available list of resolutions for the view/camera</param>
        public static void TryGetViewSpecificResolutionsFromCameraProperties(
            List<string> cameraResponse, VDCamera camera, ref Resolution defaultResolution, out List<Resolution> availableResolutions)
        {
            if (defaultResolution == null)
            {
                // if we couldn't snag one from the view, try to get from the camera
                string resolutionForCamera = GetMatchingValueFromResponse(cameraResponse, string.Format("Image.I{0}.Appearance.Resolution", camera.ZeroBasedCameraNumber));
                // A value containing a comma is a list, not a single setting, so it is not used as
                // the default.
                if (!string.IsNullOrEmpty(resolutionForCamera) && !resolutionForCamera.Contains(",") && Resolution.IsValidResolution(resolutionForCamera))
                {
                    defaultResolution = new Resolution(resolutionForCamera);
                }
            }
            string resolutions = GetMatchingValueFromResponse(cameraResponse, string.Format("Properties.Image.I{0}.Resolution", camera.ZeroBasedCameraNumber));
            // This always assigns a list, which is empty if the property is missing, so the out
            // parameter is never null.
            availableResolutions = TryGetResolutionList(resolutions);

            // The first entry is used as the default only when neither the view nor the camera
            // property supplied one.
            if(defaultResolution == null && availableResolutions != null && availableResolutions.Count > 0)
            {
                // we haven't gotten a default resolution form the camera, so just grab the first one from 
                // the available resolution list. This ensures that we always have a default resolution.
                // Since this list was populated by camera settings for this particular view/camera, it will
                // generally show whatever resolution is "set" for it
                defaultResolution = availableResolutions[0];
            }

        }

        /// <summary>
        /// This function tries to get a list of resolutions given a string containing a comma-delimited list of resolutions
        /// </summary>
        /// <param name="resolutions">comma-delimited string of resolutions</param>
        /// <returns>a List of resolution objects generated from the input resolutions sstring</returns>
        private static List<Resolution> TryGetResolutionList(string resolutions)
        {
            List<Resolution> availableResolutions = new List<Resolution>();
            // An empty or missing value yields an empty list, never null.
            if (!string.IsNullOrEmpty(resolutions))
            {
                availableResolutions = new List<Resolution>();
                string[] availableResolutionStrings = resolutions.Split(new[] { ',' });
                if (availableResolutionStrings != null && availableResolutionStrings.Length > 0)
                {
                    foreach (string availableResolution in availableResolutionStrings)
                    {
                        // Invalid entries are skipped silently, so the result can be shorter than
                        // the comma-separated input.
                        if (Resolution.IsValidResolution(availableResolution))
                        {
                            availableResolutions.Add(new Resolution(availableResolution));
                        }
                    }
                }
            }
            return availableResolutions;
        }

        /// <summary>
        /// break matching text of key=value on the "=" and return the value
        /// </summary>
        /// <param name="cameraResponse">the response from the VAPIX request</param>
        /// <param name="key">the key to find the value for</param>
        /// <returns>the value for the specified key, if found, otherwise returns an empty string</returns>
        public static string GetMatchingValueFromResponse(List<string> cameraResponse, string key)
        {
            string retVal = "";
            // Matching is by substring, so the first line that contains the key wins, even if it
            // has a longer key that includes this one.
            foreach (string line in cameraResponse)
            {
                if (line.Contains(key))
                {
                    // Only the text between the first and second '=' is returned. For "image
                    // width=640" the value is "640".
                    string[] lineParts = line.Split('=');
                    if (lineParts == null || lineParts.Length <= 1)
                    {
                        // A matching line with no '=' ends the search and returns an empty string;
                        // later lines are not tried.
                        break;
                    }
                    retVal = line.Split('=')[1];
                    break;
                }
            }
            return retVal;
        }
    }
}
