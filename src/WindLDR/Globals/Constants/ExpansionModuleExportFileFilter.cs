/*
 * File-dialog filters: pairs of display text and pattern joined by "|".
 */
namespace WindLDR.Globals.Constants
{
    public class ExpansionModuleExportFileFilter
    {
        public const string CSVFile = "CSV (*.csv)|*.csv";

        public const string CSVAndExcelFile = "Excel (*.xlsx)|*.xlsx|CSV (*.csv)|*.csv";



    }
}
