using System;
using ClosedXML.Excel;

namespace excelparse
{
    public static class ExcelParse
    {
        /// <summary>
        /// Задать путь к файлу excell
        /// </summary>
        public static void SetPathFile(String Patch)
        {
            PathFile = Patch;
        }
        /// <summary>
        /// Получить путь к файлу excell
        /// </summary>
        public static String GetPathFile()
        {
            return PathFile;
        }
        /// <summary>
        /// Поиск ID по серийном номеру.
        /// </summary>
        /// <param name="name">В качестве входного параметра используетсия серийный номер прибора. На выходе записывается его ID. Если значение пустое, то серийный номер не найден</param>
        /// <param name="parity">Значение четности. 0 - нет четности,1- четность, 2 - неизвестный тип прибора</param>
        /// <returns>Возвращает 0</returns>
        public static uint GetIDbySerialNumber(ref String name, ref int parity)
        {
            // Opens the workbook from the stored path on every call. The path must be set through
            // SetPathFile first, because the default is an empty string.
            using XLWorkbook excellbook = new XLWorkbook(PathFile);
            var worksheet = excellbook.Worksheet("Net");
            String sn=name;
            // The serial number is copied out before name is cleared, because name then becomes
            // the output. If no row matches, name stays empty.
            name = "";

                // Rows run from FirstRow up to MaxRow - 1, so with the values 5 and 4430, rows 5
                // to 4429 are read.
                for (int i = FirstRow; i < MaxRow; i++)
                {
                    String data_str = worksheet.Cell(i, IDColumn).Value.ToString();
                    // The scan stops at the first empty ID cell, so a gap in the ID column hides
                    // every row below it.
                    if (data_str == "") break;     //если прочитана пустая ячейка, то остальные данные не нужны
                    data_str = worksheet.Cell(i, SerialNumbColumn).Value.ToString();
                    // This is an exact string comparison against the cell's displayed value, so
                    // "0123" and "123" do not match.
                    if (data_str == sn)      //Серийный номер с учетом форматирования
                    {
                        name = worksheet.Cell(i, IDColumn).Value.ToString();
                        // If no row matches, parity is left as the caller passed it.
                        switch (worksheet.Cell(i, TypeMeterColumn).Value.ToString())
                        {
                            case "208":
                                parity = 0;
                                break;
                            case "303":
                                parity = 1;
                                break;
                            default:
                                parity = 2;
                                break;
                        }
                        break;
                    }
                }
           



            return 0;
        }
        
        static String PathFile = "";
        static int MaxRow = 4430;        //Максимальное количество строк   
        static int FirstRow = 5;        //С какой строки начинать чтение
        static int IDColumn = 1;        //Столбец ID
        static int SerialNumbColumn = 2;        //Столбец Serial number
        static int TypeMeterColumn = 3;
    }
}
