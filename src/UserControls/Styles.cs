using System;

namespace UserControls
{
    // The looks the designer gives the program's controls.

    public enum ButtonStyle
    {
        okwhite,
        Relation,
    }

    public enum ButtonStyles
    {
        Rectangle,
    }

    public enum MouseEvents
    {
        FadeIn,
    }

    public enum PaintType
    {
        ModeColor,
    }

    public enum DrawingStyle
    {
        Style1,
        Appearance3D,
    }

    public enum TabGradientStyle
    {
        Vertical,
    }

    public enum UCGroupPanelVisualStyle
    {
        Office2007,
    }

    public enum BackGroundType
    {
        Solid,
    }

    [Flags]
    public enum Cornerstype
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
    }

    /// <summary>Which corners of a panel are round, and how round.</summary>
    public class CornerstypeClass
    {
        public CornerstypeClass(Cornerstype corners, int radius)
        {
            Corners = corners;
            Radius = radius;
        }

        public Cornerstype Corners { get; }

        public int Radius { get; }

        /// <summary>A radius alone rounds all four corners.</summary>
        public static implicit operator CornerstypeClass(int radius)
        {
            return new CornerstypeClass(Cornerstype.TopLeft | Cornerstype.TopRight | Cornerstype.BottomLeft | Cornerstype.BottomRight, radius);
        }
    }

    /// <summary>The captions a save-or-edit button shows.</summary>
    public enum ButtonCaptions
    {
        Save,
        Edit,
    }
}
