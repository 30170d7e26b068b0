using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Proofs.Tests.ICUVideo
{
    public class UIStylesTests
    {
        [Fact]
        public void TheStylesBesideTheProgramHoldTheCameraButtonStylesThePresetListNames()
        {
            // App.MergeThemes reads UIStyles.xaml beside the program (XamlReader is WPF, so the keys are read here).
            XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
            var keys = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UIStyles.xaml")).Root.Elements().Select(e => (string)e.Attribute(x + "Key"));
            Assert.Contains("CameraControlButtonStyle", keys);
            Assert.Contains("FlatCameraControlButtonStyle", keys);
        }
    }
}
