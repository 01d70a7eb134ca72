// Stand-in for Spire.Doc, which cannot be had here: only the members that
// src/export.cs calls. SaveToFile writes a real Word document through
// DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Spire.Doc
{
    public enum FileFormat { Docx }

    public class Document
    {
        private List<Section> sections = new List<Section>();

        public Section AddSection()
        {
            Section section = new Section();
            sections.Add(section);
            return section;
        }

        //writes every paragraph in order, each picture as an image part
        public void SaveToFile(string fileName, FileFormat format)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                W.Body body = new W.Body();
                int pictureId = 0;
                foreach (Section section in sections)
                {
                    foreach (Documents.Paragraph paragraph in section.Paragraphs)
                    {
                        W.Paragraph p = new W.Paragraph();
                        foreach (object item in paragraph.Items)
                        {
                            if (item is Fields.DocPicture picture)
                            {
                                ImagePart part = main.AddImagePart(ImagePartType.Png);
                                using (MemoryStream stream = new MemoryStream())
                                {
                                    picture.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                                    stream.Position = 0;
                                    part.FeedData(stream);
                                }
                                pictureId++;
                                p.AppendChild(new W.Run(drawing(main.GetIdOfPart(part), pictureId, picture)));
                                continue;
                            }
                            //each \n becomes a line break
                            string[] lines = ((string)item).Split('\n');
                            W.Run run = new W.Run();
                            for (int i = 0; i < lines.Length; i++)
                            {
                                if (i > 0)
                                {
                                    run.AppendChild(new W.Break());
                                }
                                run.AppendChild(new W.Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
                            }
                            p.AppendChild(run);
                        }
                        body.AppendChild(p);
                    }
                }
                main.Document = new W.Document(body);
                main.Document.Save();
            }
        }

        //an inline picture of Width x Height points (12700 EMU a point)
        private static W.Drawing drawing(string relId, int id, Fields.DocPicture picture)
        {
            long cx = (long)(picture.Width * 12700);
            long cy = (long)(picture.Height * 12700);
            string ext = "cx=\"" + cx + "\" cy=\"" + cy + "\"";
            return new W.Drawing(
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" " +
                "xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" " +
                "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" " +
                "xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\" " +
                "xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                "<wp:inline><wp:extent " + ext + "/><wp:docPr id=\"" + id + "\" name=\"Picture " + id + "\"/>" +
                "<a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">" +
                "<pic:pic><pic:nvPicPr><pic:cNvPr id=\"" + id + "\" name=\"Picture " + id + "\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                "<pic:blipFill><a:blip r:embed=\"" + relId + "\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                "<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext " + ext + "/></a:xfrm><a:prstGeom prst=\"rect\"/></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>");
        }
    }

    public class Section
    {
        internal List<Documents.Paragraph> Paragraphs = new List<Documents.Paragraph>();

        public Documents.Paragraph AddParagraph()
        {
            Documents.Paragraph paragraph = new Documents.Paragraph();
            Paragraphs.Add(paragraph);
            return paragraph;
        }
    }
}

namespace Spire.Doc.Documents
{
    public class Paragraph
    {
        //text runs and pictures in the order they were appended
        internal List<object> Items = new List<object>();

        public void AppendText(string text)
        {
            Items.Add(text);
        }

        public Fields.DocPicture AppendPicture(System.Drawing.Image image)
        {
            Fields.DocPicture picture = new Fields.DocPicture(image);
            Items.Add(picture);
            return picture;
        }
    }
}

namespace Spire.Doc.Fields
{
    public class DocPicture
    {
        internal System.Drawing.Image Image;

        //size in points
        public float Width { get; set; }
        public float Height { get; set; }

        internal DocPicture(System.Drawing.Image image)
        {
            Image = image;
            Width = image.Width * 72f / image.HorizontalResolution;
            Height = image.Height * 72f / image.VerticalResolution;
        }
    }
}
