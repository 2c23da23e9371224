using System.Collections.Generic;

namespace shared
{
    /// <summary>
    /// Report with parameters that builds columns and rows when generated.
    /// </summary>
    public interface IReport
    {
        string Description { get; set; }
        string Name { get; set; }
        ReportType Type { get; }

        // техническая информация для отладки
        string ErrorDescription { get; set; }
        // транспонирование таблицы - строки становятся столбцами в отчете
        bool Transponsed { get; set; }
        // группировать вывод одинаковых значений, выводить только уникальные строки
        bool Grouped { get; set; }

        List<ReportParameter> Parameters { get; set; }
        List<ReportColumn> Cols { get; set; }
        List<ReportRow> Rows { get; set; }
        List<string> Roles { get; }

        /// <summary>
        /// Parameters are meant to be set up before Generate is called.
        /// </summary>
        void InitParameters();

        bool Generate();
    }
}
