/*
 * Sequential-layout struct describing one annotation's properties for native interop, with a
 * parameterless constructor that sets default opacity, text, geometry, border and print values.
 */
namespace Iron.Ocr.Extensions;

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Represents an annotation.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct AnnotationProperties
{
    /// <summary>
    /// With sequential layout, field order sets the native offsets; reordering or retyping a field
    /// changes what the native side reads.
    /// </summary>
    internal uint ObjectNumber;
    internal uint PageIndex;
    internal int Flags;
    internal IntPtr DisplayFlags;
    internal double StrokeOpacity;
    internal double FillOpacity;
    internal double TextScale;
    internal double TextSpacing;
    internal double FontSize;
    internal double TextColor;
    internal double Rotation;
    internal double Left;
    internal double Top;
    internal double Right;
    internal double Bottom;
    internal double BorderWidth;
    internal double BorderRadiusX;
    internal double BorderRadiusY;
    internal int TextAlignment;
    internal int BorderStyle;
    internal int HighlightMode;
    internal int LineCap;
    internal int LineJoin;
    internal int Intent;
    internal int Printable;

    /// <summary>
    /// Only explicit new AnnotationProperties() runs these defaults; default(AnnotationProperties)
    /// and array elements remain zeroed.
    /// </summary>
    public AnnotationProperties()
    {
        // Default values
        TextAlignment = xjirwm.pdciqk(0);
        BorderStyle = xjirwm.pdciqk(0);
        HighlightMode = xjirwm.pdciqk(0);
        LineCap = xjirwm.pdciqk(0);
        LineJoin = xjirwm.pdciqk(0);
        ObjectNumber = (uint)xjirwm.pdciqk(0);
        PageIndex = (uint)xjirwm.pdciqk(0);
        Flags = xjirwm.pdciqk(0);
        DisplayFlags = IntPtr.Zero;
        StrokeOpacity = xjirwm.pdciqn(1);
        FillOpacity = xjirwm.pdciqn(1);
        TextScale = xjirwm.pdciqn(1);
        TextSpacing = xjirwm.pdciqn(1);
        FontSize = xjirwm.pdciqn(11);
        TextColor = xjirwm.pdciqn(11);
        Rotation = xjirwm.pdciqn(1);
        Left = xjirwm.pdciqn(1);
        Top = xjirwm.pdciqn(1);
        Right = xjirwm.pdciqn(1);
        Bottom = xjirwm.pdciqn(1);
        BorderWidth = xjirwm.pdciqn(1);
        BorderRadiusX = xjirwm.pdciqn(1);
        BorderRadiusY = xjirwm.pdciqn(1);
        Printable = xjirwm.pdciqk(1);
        Intent = xjirwm.pdciqk(0);
    }
}
