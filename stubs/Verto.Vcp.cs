// Stand-in for the Verto.Vcp framework, which no package registry serves: only the members this module calls.
using MapsterMapper;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Verto.Vcp.Application.Dtos
{
    public record ListResultDto<T>(IReadOnlyList<T> Items);
}

namespace Verto.Vcp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class VcpPageModel : PageModel
    {
        protected IMapper ObjectMapper { get; } = new Mapper();

        protected NoContentResult NoContent() => new();

        protected bool IsGranted(string name) => HttpContext.RequestServices.GetRequiredService<IConfiguration>().GetValue<bool>($"Permissions:{name}");
    }
}

namespace Verto.Vcp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Modal
{
    public enum VcpModalSize { Large }

    [Flags]
    public enum VcpModalButtons { Cancel = 1, Save = 2 }

    [HtmlTargetElement("vcp-modal-header")]
    [HtmlTargetElement("vcp-modal-footer")]
    public class VcpModalTagHelper : TagHelper
    {
        public string Title { get; set; }
        public VcpModalButtons Buttons { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.Content.AppendHtml(Title);
            output.Content.AppendHtml(Buttons.HasFlag(VcpModalButtons.Cancel) ? "<button type=\"button\">Cancel</button>" : "");
            output.Content.AppendHtml(Buttons.HasFlag(VcpModalButtons.Save) ? "<button type=\"submit\">Save</button>" : "");
        }
    }

    [HtmlTargetElement("vcp-input", Attributes = "asp-for")]
    [HtmlTargetElement("vcp-select", Attributes = "asp-for")]
    public class VcpInputTagHelper(IHtmlGenerator generator) : InputTagHelper(generator)
    {
        public string Label { get; set; }

        public override void Process(TagHelperContext context, TagHelperOutput output)
        {
            output.TagName = "input";
            output.TagMode = TagMode.SelfClosing;
            base.Process(context, output);
            output.PreElement.AppendHtml($"<label for=\"{output.Attributes["id"].Value}\">{Label}</label>");
        }
    }
}
