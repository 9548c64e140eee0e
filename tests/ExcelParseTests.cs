/*
 * xUnit tests that write a fresh temp workbook, point the static ExcelParse path at it, then check
 * the ID and parity returned through the ref parameters.
 */
using System;
using System.IO;
using ClosedXML.Excel;
using excelparse;
using Xunit;

namespace tests
{
    public class ExcelParseTests
    {
        /// <summary>
        /// Writes a temp workbook with sheet "Net", the rows from row 5 on: ID, serial number, meter type
        /// </summary>
        static String WriteWorkbook(params object[][] rows)
        {
            // A GUID file name gives each test its own workbook file.
            String path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (var book = new XLWorkbook())
            {
                var sheet = book.AddWorksheet("Net");
                for (int r = 0; r < rows.Length; r++)
                    for (int c = 0; c < rows[r].Length; c++)
                        sheet.Cell(5 + r, 1 + c).Value = XLCellValue.FromObject(rows[r][c]);
                book.SaveAs(path);
            }
            return path;
        }

        [Theory]
        [InlineData(208, 0)]
        [InlineData(303, 1)]
        [InlineData(101, 2)]
        public void FindsIdAndParityByMeterType(int type, int expected)
        {
            // Only the second row's meter type varies; ID 12 comes from column A.
            ExcelParse.SetPathFile(WriteWorkbook(
                new object[] { 11, 5550001, 208 },
                new object[] { 12, 5550002, type }));
            String name = "5550002";
            // -1 is none of the expected values, so a parity left unset fails the assert.
            int parity = -1;

            ExcelParse.GetIDbySerialNumber(ref name, ref parity);

            Assert.Equal("12", name);
            Assert.Equal(expected, parity);
        }

        [Fact]
        public void SerialBelowEmptyIdIsNotFound()
        {
            ExcelParse.SetPathFile(WriteWorkbook(
                new object[] { 11, 5550001, 208 },
                new object[] { "", 5550002, 303 },
                new object[] { 13, 5550003, 303 }));
            String name = "5550003";
            // 7 checks that a failed lookup leaves parity untouched while name is cleared.
            int parity = 7;

            ExcelParse.GetIDbySerialNumber(ref name, ref parity);

            Assert.Equal("", name);
            Assert.Equal(7, parity);
        }
    }
}
