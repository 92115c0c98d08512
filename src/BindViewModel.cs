/*
 * Holds the theme values the UI binds to: three font sizes, thirteen colour brushes and twelve
 * images, each behind a property that raises PropertyChanged with its own name when set. The class
 * has no logic of its own. ThemeController creates an instance, writes every property from its
 * theme tables and the zoom setting, and hands it out through getBindViewModel, so bindings
 * watching it update when the theme or zoom changes. Font and brush setters skip the event when
 * the new value equals the old one, while image setters raise it on every assignment.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using RemoteplayUI;

namespace RemoteplayUI {
    /// <summary>
    /// Nothing is validated: any value, including null brushes or images and zero or negative
    /// sizes, is stored as given and passed on to listeners.
    /// </summary>
    public class BindViewModel : INotifyPropertyChanged {
        /// <summary>
        /// These hold font sizes already scaled by the zoom setting. They stay 0 until a caller
        /// sets them, since the constructor leaves every field at its default.
        /// </summary>
        private double _smallFontSize;
        private double _normalFontSize;
        private double _largeFontSize;
        /// <summary>
        /// Brush fields keep the very object the setter was given, not a copy, so they point at the
        /// same brushes ThemeController holds in its static fields.
        /// </summary>
        private SolidColorBrush _pageBackgroundColor;
        private SolidColorBrush _listBackgroundColor;
        private SolidColorBrush _primaryTextColor;
        private SolidColorBrush _secondaryTextColor;
        private SolidColorBrush _accentTextColor;
        private SolidColorBrush _disableTextColor;
        private SolidColorBrush _primaryButtonBackgroundColor;
        private SolidColorBrush _primaryButtonForegroundColor;
        private SolidColorBrush _primaryButtonBackgroundDisableColor;
        private SolidColorBrush _textFieldBackgroundColor;
        private SolidColorBrush _textFieldStrokeColor;
        private SolidColorBrush _listItemHilightColor;
        private SolidColorBrush _placeholderColor;
        /// <summary>
        /// Image fields stay null until set, so an element bound to one before a theme is applied
        /// has no source to show.
        /// </summary>
        private ImageSource _topImage;
        private ImageSource _settingsIcon;
        private ImageSource _controllerIcon;
        private ImageSource _backIcon;
        private ImageSource _ps4ButtonIcon;
        private ImageSource _ps5ButtonIcon;
        private ImageSource _asteriskImage;
        private ImageSource _passcodeGuideImage;
        private ImageSource _clientImage;
        private ImageSource _connectingDotImage;
        private ImageSource _hostPS4Image;
        private ImageSource _hostPS5Image;

        /// <summary>
        /// This is raised after the backing field has been updated, so a handler that reads the
        /// property sees the new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The ?. operator reads the delegate once, so nothing happens when no handler is attached.
        /// CallerMemberName would supply the caller's name, but every setter passes its name
        /// explicitly, so that literal must match the property name for bindings to pick up the
        /// change.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] String name = "") {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        public double SmallFontSize
        {
            get { return _smallFontSize; }
            // The double comparison is exact: setting 16.0 over 16.0 raises nothing, while
            // 16.000001 counts as a change.
            set { if (value != _smallFontSize) { _smallFontSize = value; NotifyPropertyChanged("SmallFontSize"); } }
        }
        public double NormalFontSize
        {
            get { return _normalFontSize; }
            set { if (value != _normalFontSize) { _normalFontSize = value; NotifyPropertyChanged("NormalFontSize"); } }
        }
        public double LargeFontSize
        {
            get { return _largeFontSize; }
            set { if (value != _largeFontSize) { _largeFontSize = value; NotifyPropertyChanged("LargeFontSize"); } }
        }
        public SolidColorBrush PageBackgroundColor
        {
            get { return _pageBackgroundColor; }
            // SolidColorBrush does not overload !=, so this compares references. Assigning the
            // same brush object again is skipped, but a different brush with an identical colour
            // still raises the event. The same holds for every brush property below.
            set { if (value != _pageBackgroundColor) { _pageBackgroundColor = value; NotifyPropertyChanged("PageBackgroundColor"); } }
        }
        public SolidColorBrush ListBackgroundColor
        {
            get { return _listBackgroundColor; }
            set { if (value != _listBackgroundColor) { _listBackgroundColor = value; NotifyPropertyChanged("ListBackgroundColor"); } }
        }
        public SolidColorBrush PrimaryTextColor
        {
            get { return _primaryTextColor; }
            set { if (value != _primaryTextColor) { _primaryTextColor = value; NotifyPropertyChanged("PrimaryTextColor"); } }
        }
        public SolidColorBrush SecondaryTextColor
        {
            get { return _secondaryTextColor; }
            set { if (value != _secondaryTextColor) { _secondaryTextColor = value; NotifyPropertyChanged("SecondaryTextColor"); } }
        }
        public SolidColorBrush AccentTextColor
        {
            get { return _accentTextColor; }
            set { if (value != _accentTextColor) { _accentTextColor = value; NotifyPropertyChanged("AccentTextColor"); } }
        }
        public SolidColorBrush DisableTextColor
        {
            get { return _disableTextColor; }
            set { if (value != _disableTextColor) { _disableTextColor = value; NotifyPropertyChanged("DisableTextColor"); } }
        }
        public SolidColorBrush PrimaryButtonBackgroundColor
        {
            get { return _primaryButtonBackgroundColor; }
            set { if (value != _primaryButtonBackgroundColor) { _primaryButtonBackgroundColor = value; NotifyPropertyChanged("PrimaryButtonBackgroundColor"); } }
        }
        public SolidColorBrush PrimaryButtonForegroundColor
        {
            get { return _primaryButtonForegroundColor; }
            set { if (value != _primaryButtonForegroundColor) { _primaryButtonForegroundColor = value; NotifyPropertyChanged("PrimaryButtonForegroundColor"); } }
        }
        public SolidColorBrush PrimaryButtonBackgroundDisableColor
        {
            get { return _primaryButtonBackgroundDisableColor; }
            set { if (value != _primaryButtonBackgroundDisableColor) { _primaryButtonBackgroundDisableColor = value; NotifyPropertyChanged("PrimaryButtonBackgroundDisableColor"); } }
        }
        public SolidColorBrush TextFieldBackgroundColor
        {
            get { return _textFieldBackgroundColor; }
            set { if (value != _textFieldBackgroundColor) { _textFieldBackgroundColor = value; NotifyPropertyChanged("TextFieldBackgroundColor"); } }
        }
        public SolidColorBrush TextFieldStrokeColor
        {
            get { return _textFieldStrokeColor; }
            set { if (value != _textFieldStrokeColor) { _textFieldStrokeColor = value; NotifyPropertyChanged("TextFieldStrokeColor"); } }
        }
        public SolidColorBrush ListItemHilightColor
        {
            get { return _listItemHilightColor; }
            set { if (value != _listItemHilightColor) { _listItemHilightColor = value; NotifyPropertyChanged("ListItemHilightColor"); } }
        }
        public SolidColorBrush PlaceholderColor
        {
            get { return _placeholderColor; }
            set { if (value != _placeholderColor) { _placeholderColor = value; NotifyPropertyChanged("PlaceholderColor"); } }
        }
        public ImageSource TopImage
        {
            get { return _topImage; }
            // There is no equality check here: every assignment, even of the same image or of
            // null, raises PropertyChanged, so reapplying a theme always re-announces every image.
            set { _topImage = value; NotifyPropertyChanged("TopImage"); }
        }
        public ImageSource SettingsIcon
        {
            get { return _settingsIcon; }
            set { _settingsIcon = value; NotifyPropertyChanged("SettingsIcon"); }
        }
        public ImageSource ControllerIcon
        {
            get { return _controllerIcon; }
            set { _controllerIcon = value; NotifyPropertyChanged("ControllerIcon"); }
        }
        public ImageSource BackIcon
        {
            get { return _backIcon; }
            set { _backIcon = value; NotifyPropertyChanged("BackIcon"); }
        }
        public ImageSource Ps4ButtonIcon
        {
            get { return _ps4ButtonIcon; }
            set { _ps4ButtonIcon = value; NotifyPropertyChanged("Ps4ButtonIcon"); }
        }
        public ImageSource Ps5ButtonIcon
        {
            get { return _ps5ButtonIcon; }
            set { _ps5ButtonIcon = value; NotifyPropertyChanged("Ps5ButtonIcon"); }
        }
        public ImageSource AsteriskImage
        {
            get { return _asteriskImage; }
            set { _asteriskImage = value; NotifyPropertyChanged("AsteriskImage"); }
        }
        public ImageSource PasscodeGuideImage
        {
            get { return _passcodeGuideImage; }
            set { _passcodeGuideImage = value; NotifyPropertyChanged("PasscodeGuideImage"); }
        }
        public ImageSource ClientImage
        {
            get { return _clientImage; }
            set { _clientImage = value; NotifyPropertyChanged("ClientImage"); }
        }
        public ImageSource ConnectingDotImage
        {
            get { return _connectingDotImage; }
            set { _connectingDotImage = value; NotifyPropertyChanged("ConnectingDotImage"); }
        }
        public ImageSource HostPS5Image
        {
            get { return _hostPS5Image; }
            set { _hostPS5Image = value; NotifyPropertyChanged("HostPS5Image"); }
        }
        public ImageSource HostPS4Image
        {
            get { return _hostPS4Image; }
            set { _hostPS4Image = value; NotifyPropertyChanged("HostPS4Image"); }
        }

        /// <summary>
        /// The constructor sets nothing, and all values come from later property assignments. A
        /// freshly built instance therefore has zero font sizes and null brushes and images.
        /// </summary>
        public BindViewModel() {
        }
    }
}
