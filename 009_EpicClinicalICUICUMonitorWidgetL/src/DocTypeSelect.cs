// The dialog of ImageReview that offers the document types to choose from when a search
// finds none or several. The default one starts selected; OK (or a double click) takes the
// selected one, Cancel leaves SelectedDocType null.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Epic.Clinical.ICU.ICUMonitor.WidgetLibrary.VideoControls
{
    public class DocTypeSelect : Window
    {
        private readonly ListBox _list = new ListBox { DisplayMemberPath = nameof(DocType.Title), Margin = new Thickness(8) };

        public DocTypeSelect()
        {
            Title = "Document Type";
            Width = 360;
            Height = 420;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            ResizeMode = ResizeMode.NoResize;

            Button ok = new Button { Content = "OK", IsDefault = true, Width = 80, Margin = new Thickness(4) };
            Button cancel = new Button { Content = "Cancel", IsCancel = true, Width = 80, Margin = new Thickness(4) };
            ok.Click += (s, e) => Accept();
            _list.MouseDoubleClick += (s, e) => Accept();

            StackPanel buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(4) };
            buttons.Children.Add(ok);
            buttons.Children.Add(cancel);
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(buttons, Dock.Bottom);
            panel.Children.Add(buttons);
            panel.Children.Add(_list);
            Content = panel;

            Loaded += (s, e) =>
            {
                _list.ItemsSource = DocTypes;
                _list.SelectedItem = DefaultDocType;
                if (_list.SelectedItem != null)
                {
                    _list.ScrollIntoView(_list.SelectedItem);
                }
            };
        }

        public List<DocType> DocTypes { get; set; }

        public DocType DefaultDocType { get; set; }

        public DocType SelectedDocType { get; private set; }

        private void Accept()
        {
            SelectedDocType = _list.SelectedItem as DocType;
            DialogResult = true;
        }
    }
}
