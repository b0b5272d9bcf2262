// Stand-in for the commercial DevComponents DotNetBar suite, with only what PriceMatcher uses: enumerations.
namespace DevComponents.DotNetBar
{
    /// <summary>Colour table of a button (appearance only).</summary>
    public enum eButtonColor { Blue, Flat, OrangeWithBackground }

    /// <summary>What a button item shows.</summary>
    public enum eButtonStyle { Default, ImageAndText }

    /// <summary>Look of the circular progress.</summary>
    public enum eCircularProgressType { Line, Spinner, Donut }

    /// <summary>Colour scheme parts (appearance only).</summary>
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, ItemCheckedBackground, ItemPressedBackground2,
        ItemText, PanelBackground, PanelBackground2, PanelBorder
    }

    /// <summary>Corner type of a styled element (appearance only).</summary>
    public enum eCornerType { Inherit, Square, Rounded }

    /// <summary>Visual style of a control (appearance only).</summary>
    public enum eDotNetBarStyle { OfficeXP, Office2007, Office2010, StyleManagerControlled }

    /// <summary>Horizontal alignment of the items of a container.</summary>
    public enum eHorizontalItemsAlignment { Left, Right }

    /// <summary>Hot tracking style of an item (appearance only).</summary>
    public enum eHotTrackingStyle { Default, Image }

    /// <summary>Image position relative to the text.</summary>
    public enum eImagePosition { Left, Top }

    /// <summary>When an item is shown in menus.</summary>
    public enum eMenuVisibility { VisibleAlways }

    /// <summary>Layout orientation of a container.</summary>
    public enum eOrientation { Horizontal, Vertical }

    /// <summary>Colour of a contextual ribbon tab group.</summary>
    public enum eRibbonTabGroupColor { Default, Green, Orange, Pink }

    /// <summary>Keyboard shortcut of an input button.</summary>
    public enum eShortcut { None, AltDown, F2 }

    /// <summary>Splitter style (appearance only).</summary>
    public enum eSplitterStyle { Mobile }

    /// <summary>Global style of the style manager (appearance only).</summary>
    public enum eStyle { Metro }

    /// <summary>Border type of a styled element (appearance only).</summary>
    public enum eStyleBorderType { None, Solid, Etched }

    /// <summary>Text alignment of a styled element.</summary>
    public enum eStyleTextAlignment { Near, Center }

    /// <summary>Colour of a super tooltip.</summary>
    public enum eTooltipColor { System, Blue, Gray, Magenta, Yellow }
}
