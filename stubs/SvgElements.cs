// Stand-in for the maker's DataVizCommon package: the SvgRect, SvgText and SvgPath components that draw svg shapes.
using System.Globalization;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace Syncfusion.Blazor.DataVizCommon
{
    /// <summary>
    /// The shared parameters of the svg shapes.
    /// </summary>
    public abstract class SvgShape : ComponentBase
    {
        /// <summary>Gets or sets the element id.</summary>
        [Parameter]
        public string Id { get; set; }

        /// <summary>Gets or sets the fill.</summary>
        [Parameter]
        public string Fill { get; set; }

        /// <summary>Gets or sets the opacity.</summary>
        [Parameter]
        public double Opacity { get; set; } = 1;

        /// <summary>Gets or sets the stroke.</summary>
        [Parameter]
        public string Stroke { get; set; }

        /// <summary>Gets or sets the stroke width.</summary>
        [Parameter]
        public double StrokeWidth { get; set; }

        /// <summary>
        /// Formats a number for an svg attribute.
        /// </summary>
        protected static string Format(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Opens the element with the shared attributes.
        /// </summary>
        protected void OpenShape(RenderTreeBuilder builder, string element)
        {
            builder.OpenElement(0, element);
            builder.AddAttribute(1, "id", this.Id);
            builder.AddAttribute(2, "fill", this.Fill);
            builder.AddAttribute(3, "opacity", Format(this.Opacity));
            builder.AddAttribute(4, "stroke", this.Stroke);
            builder.AddAttribute(5, "stroke-width", Format(this.StrokeWidth));
        }
    }

    /// <summary>
    /// Draws an svg rect.
    /// </summary>
    public class SvgRect : SvgShape
    {
        /// <summary>
        /// Initializes a rect that is not filled unless a fill is given.
        /// </summary>
        public SvgRect()
        {
            this.Fill = "none";
        }

        /// <summary>Gets or sets the x position.</summary>
        [Parameter]
        public double X { get; set; }

        /// <summary>Gets or sets the y position.</summary>
        [Parameter]
        public double Y { get; set; }

        /// <summary>Gets or sets the horizontal corner radius.</summary>
        [Parameter]
        public double Rx { get; set; }

        /// <summary>Gets or sets the vertical corner radius.</summary>
        [Parameter]
        public double Ry { get; set; }

        /// <summary>Gets or sets the width.</summary>
        [Parameter]
        public double Width { get; set; }

        /// <summary>Gets or sets the height.</summary>
        [Parameter]
        public double Height { get; set; }

        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            this.OpenShape(builder, "rect");
            builder.AddAttribute(6, "x", Format(this.X));
            builder.AddAttribute(7, "y", Format(this.Y));
            builder.AddAttribute(8, "rx", Format(this.Rx));
            builder.AddAttribute(9, "ry", Format(this.Ry));
            builder.AddAttribute(10, "width", Format(this.Width));
            builder.AddAttribute(11, "height", Format(this.Height));
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Draws an svg text.
    /// </summary>
    public class SvgText : SvgShape
    {
        /// <summary>Gets or sets the x position.</summary>
        [Parameter]
        public string X { get; set; }

        /// <summary>Gets or sets the y position.</summary>
        [Parameter]
        public string Y { get; set; }

        /// <summary>Gets or sets the font size.</summary>
        [Parameter]
        public string FontSize { get; set; }

        /// <summary>Gets or sets the font style.</summary>
        [Parameter]
        public string FontStyle { get; set; }

        /// <summary>Gets or sets the font weight.</summary>
        [Parameter]
        public string FontWeight { get; set; }

        /// <summary>Gets or sets the font family.</summary>
        [Parameter]
        public string FontFamily { get; set; }

        /// <summary>Gets or sets the dominant baseline.</summary>
        [Parameter]
        public string DominantBaseline { get; set; }

        /// <summary>Gets or sets the text anchor.</summary>
        [Parameter]
        public string TextAnchor { get; set; }

        /// <summary>Gets or sets the text.</summary>
        [Parameter]
        public RenderFragment ChildContent { get; set; }

        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            this.OpenShape(builder, "text");
            builder.AddAttribute(6, "x", this.X);
            builder.AddAttribute(7, "y", this.Y);
            builder.AddAttribute(8, "font-size", this.FontSize);
            builder.AddAttribute(9, "font-style", this.FontStyle);
            builder.AddAttribute(10, "font-weight", this.FontWeight);
            builder.AddAttribute(11, "font-family", this.FontFamily);
            builder.AddAttribute(12, "dominant-baseline", this.DominantBaseline);
            builder.AddAttribute(13, "text-anchor", this.TextAnchor);
            builder.AddContent(14, this.ChildContent);
            builder.CloseElement();
        }
    }

    /// <summary>
    /// Draws an svg path.
    /// </summary>
    public class SvgPath : SvgShape
    {
        /// <summary>Gets or sets the path data.</summary>
        [Parameter]
        public string Direction { get; set; }

        /// <summary>Gets or sets the dash array of the stroke.</summary>
        [Parameter]
        public string StrokeDashArray { get; set; }

        /// <summary>Gets or sets the visibility.</summary>
        [Parameter]
        public string Visibility { get; set; }

        /// <summary>
        /// Redraws the path with new path data.
        /// </summary>
        public void ChangeDirection(string direction)
        {
            this.Direction = direction;
            this.StateHasChanged();
        }

        /// <inheritdoc />
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            this.OpenShape(builder, "path");
            builder.AddAttribute(6, "d", this.Direction);
            builder.AddAttribute(7, "stroke-dasharray", this.StrokeDashArray);
            builder.AddAttribute(8, "visibility", this.Visibility);
            builder.CloseElement();
        }
    }
}
