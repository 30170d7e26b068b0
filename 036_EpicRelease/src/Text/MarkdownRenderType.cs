/*
 * Lists the three render styles: plain text, bold and link.
 */
namespace Epic.Release.Text {

    public enum MarkdownRenderType {
        Plain,
        Bold,
        Link
    }

}
