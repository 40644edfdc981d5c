using System.Drawing;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace BELTEDEX
{
    /// <summary>
    /// WORD操作类：由模板生成文档，定位到书签，填入文字或图片，另存为文件
    /// </summary>
    public class WordHelper
    {
        /// <summary>
        /// 文档所在的内存流，模板文件本身不被修改
        /// </summary>
        private MemoryStream _Stream;
        /// <summary>
        /// 当前文档
        /// </summary>
        private WordprocessingDocument _Document;
        /// <summary>
        /// FindTable 定位到的书签
        /// </summary>
        private BookmarkStart _Bookmark;

        /// <summary>
        /// 根据模板文件创建新的文档
        /// </summary>
        public void CreateNewWordDocument(string templatePath)
        {
            // Work on an in-memory copy so the template file stays untouched. A MemoryStream built
            // this way can grow; one built over the byte array would be fixed in size and fail
            // once the package needs to expand.
            byte[] template = File.ReadAllBytes(templatePath);
            _Stream = new MemoryStream();
            _Stream.Write(template, 0, template.Length);
            _Document = WordprocessingDocument.Open(_Stream, true);
        }

        /// <summary>
        /// 定位到书签；文档中没有这个书签时返回 false
        /// </summary>
        public bool FindTable(string bookmarkName)
        {
            // Takes the first bookmark whose name matches exactly, with case counting. A miss also
            // resets _Bookmark to null, so the set methods need a successful find first.
            _Bookmark = _Document.MainDocumentPart.Document.Body.Descendants<BookmarkStart>().FirstOrDefault(b => b.Name == bookmarkName);
            return _Bookmark != null;
        }

        /// <summary>
        /// 书签处的内容换成文字
        /// </summary>
        public void SetCellValue(string value)
        {
            // Preserve keeps leading and trailing spaces, which Word would otherwise drop.
            SetBookmarkContent(new Run(new Text(value) { Space = SpaceProcessingModeValues.Preserve }));
        }

        /// <summary>
        /// 书签处的内容换成图片（PNG 文件），按 96 DPI 的原始大小
        /// </summary>
        public void SetCellImage(string imagePath)
        {
            MainDocumentPart mainPart = _Document.MainDocumentPart;
            ImagePart imagePart = mainPart.AddImagePart(ImagePartType.Png);
            byte[] bytes = File.ReadAllBytes(imagePath);
            imagePart.FeedData(new MemoryStream(bytes));
            long cx, cy;
            using (Image image = Image.FromStream(new MemoryStream(bytes)))
            {
                // 9525 EMU per pixel is 914400 EMU per inch divided by 96. Example: 200 px gives
                // 1,905,000 EMU. Any DPI stored in the file is ignored.
                cx = image.Width * 9525L;
                cy = image.Height * 9525L;
            }
            string relationshipId = mainPart.GetIdOfPart(imagePart);
            // Counts drawings in the body before this one is inserted. With two already present,
            // this one gets id 3.
            uint id = (uint)mainPart.Document.Body.Descendants<Drawing>().Count() + 1;
            string name = "Picture " + id;

            Drawing drawing = new Drawing(
                new DW.Inline(
                    new DW.Extent { Cx = cx, Cy = cy },
                    new DW.DocProperties { Id = id, Name = name },
                    new A.Graphic(
                        new A.GraphicData(
                            new PIC.Picture(
                                new PIC.NonVisualPictureProperties(
                                    new PIC.NonVisualDrawingProperties { Id = 0U, Name = Path.GetFileName(imagePath) },
                                    new PIC.NonVisualPictureDrawingProperties()),
                                new PIC.BlipFill(
                                    new A.Blip { Embed = relationshipId },
                                    new A.Stretch(new A.FillRectangle())),
                                new PIC.ShapeProperties(
                                    new A.Transform2D(
                                        new A.Offset { X = 0L, Y = 0L },
                                        new A.Extents { Cx = cx, Cy = cy }),
                                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle }))
                        ) { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" })
                ) { DistanceFromTop = 0U, DistanceFromBottom = 0U, DistanceFromLeft = 0U, DistanceFromRight = 0U });
            SetBookmarkContent(new Run(drawing));
        }

        /// <summary>
        /// 去掉书签起止之间原有的内容，放入新的内容，后写的替换先写的
        /// </summary>
        private void SetBookmarkContent(Run run)
        {
            // Removes the siblings up to the matching BookmarkEnd. If that end is not a sibling,
            // everything after the start in the same parent goes.
            OpenXmlElement next = _Bookmark.NextSibling();
            while (next != null && !(next is BookmarkEnd && ((BookmarkEnd)next).Id == _Bookmark.Id))
            {
                OpenXmlElement remove = next;
                // Step ahead before Remove, because a detached element has no next sibling.
                next = next.NextSibling();
                remove.Remove();
            }
            // Sits right after the start, inside the bookmark, so the next write removes it again.
            _Bookmark.InsertAfterSelf(run);
        }

        /// <summary>
        /// 文档另存为文件
        /// </summary>
        public void SaveAs(string filePath)
        {
            // Writes a copy to the file and disposes that copy. The in-memory document stays open
            // for further edits.
            _Document.Clone(filePath).Dispose();
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        public void Close()
        {
            // Dispose the document before its stream, since disposing it may still write to the
            // stream.
            _Document.Dispose();
            _Stream.Dispose();
        }
    }
}
