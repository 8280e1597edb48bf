/*
 * Fills a copy of the dashboard workbook template with one row per book and saves it to a chosen
 * path. CreateReport finds the header row by the "STT" marker in column 1. MakeColumnHeader maps
 * each header title to its column, and BuildTableContext keys each book's values by those same
 * titles. A value is written only where a header's text matches its key exactly. Save failures are
 * logged and shown to the user, not thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Model.Data;
using Model.Logging;
using OfficeOpenXml;

namespace Model.Extension
{

    public static class ExcelExtension
    {
        private const string TEMPLATE_REPORT = "Template/Dashboard.xlsx";

        public static void CreateReport(this DocumentManager document, string path)
        {
            Logger.Debug("Save excel report to " + path);

            // The path is relative, so the template is found from the process's working directory;
            // SaveAs later writes to the target path and leaves the template file as it was.
            FileInfo template = new FileInfo(TEMPLATE_REPORT);
            ExcelPackage package = new ExcelPackage(template);
            ExcelWorksheet worksheet = package.Workbook.Worksheets.FirstOrDefault();

            List<Book> books = document.GetAllBooks();

            int row = 1;
            // If no row says "STT", row ends one past the last used row, the header read from
            // there is empty, and no cells get written.
            for (; row <= worksheet.Dimension.Rows; row++)
            {
                if (worksheet.Cells[row, 1].Value?.ToString() == "STT")
                {
                    break;
                }
            }

            // The row++ steps past the header row, so the first book lands directly below it.
            Dictionary<string, int> columns = MakeColumnHeader(worksheet, row++);
            int stt = 1;
            foreach (Book book in books)
            {
                Dictionary<string, object> context = BuildTableContext(book);
                foreach (KeyValuePair<string, object> pair in context)
                {
                    if (columns.ContainsKey(pair.Key))
                    {
                        worksheet.Cells[row, columns[pair.Key]].Value = pair.Value;
                    }
                }
                if (columns.ContainsKey("STT"))
                {
                    // This is a running 1-based number: the third book written gets 3, whatever
                    // its other values are.
                    worksheet.Cells[row, columns["STT"]].Value = stt++;
                }
                row++;
            }
            
            try
            {
                package.SaveAs(new FileInfo(path));
                Message.Info("Lưu báo cáo thành công ở " + path);
            }
            catch (Exception e)
            {
                Logger.Error("Failed to save dashboard report to " + path, e);             
                Message.Error("Không thể lưu báo cáo ở '" + path + "'.");
            }
            package.Dispose();
        }

        /// <summary>
        /// When two columns share a title, the rightmost one wins, because later entries overwrite
        /// earlier ones.
        /// </summary>
        private static Dictionary<string, int> MakeColumnHeader(ExcelWorksheet ws, int row = 1)
        {
            Dictionary<string, int> header = new Dictionary<string, int>();
            for (int i = 1; i <= ws.Dimension.Columns; i++)
            {
                string title = ws.Cells[row, i].Value?.ToString().Trim();
                if (!string.IsNullOrEmpty(title))
                {
                    header[title] = i;
                }
            }
            return header;
        }

        private static Dictionary<string, object> BuildTableContext(Book book)
        {
            Dictionary<string, object> context = new Dictionary<string, object>();
            context["Tên văn bản"] = book.Name;
            Modification md = book.GetNewestState();
            context["Trạng thái"] = md.State.GetDescription();
            context["Ngày"] = md.Time;
            context["Chất lượng"] = book.Resolution.ToString() + " dpi";
            // For unsigned books this key is never added, so their signed-token cell stays blank.
            if (book.GetSignedValue() != null)
            {
                context["Đã ký"] = book.GetSignedValue().Token;
            }
            context["Số trang"] = book.PageCount;
            return context;
        }
    }
}
