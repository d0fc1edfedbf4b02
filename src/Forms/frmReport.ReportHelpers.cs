using System.Data;
using System.Runtime.CompilerServices;
using Microsoft.Reporting.WinForms;
using WeChat.DS;

namespace WeChat.Forms
{
    public partial class frmReport : System.Windows.Forms.Form
    {
        private sealed partial class ReportHelpers
        {
            /// <summary>
            /// Reset clears the viewer's loaded report and data sources, so it belongs before the
            /// layout and data sources are set.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void ResetReportViewer(object viewer) => ((ReportViewer)viewer).Reset();

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetLocalReport(object viewer) => ((ReportViewer)viewer).LocalReport;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ResolveValue(int index)
            {
                return global::StringResources.StringTable.GetString(index);
            }

            /// <summary>
            /// Null arguments are concatenated as empty text, so a missing part never throws here;
            /// any non-string argument fails the cast.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatStrings(object first, object second)
            {
                return string.Concat((string)first, (string)second);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetReportDisplayName(object report, object name) => ((Report)report).DisplayName = (string)name;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object ConcatThreeStrings(object first, object second, object third)
            {
                return string.Concat((string)first, (string)second, (string)third);
            }

            /// <summary>
            /// The value must name a report layout embedded in this assembly.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void SetEmbeddedResource(object report, object resource) => ((LocalReport)report).ReportEmbeddedResource = (string)resource;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetDataSources(object report) => ((LocalReport)report).DataSources;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetWeiXinLog(object dataSet) => ((DataWeiXinLog)dataSet).WeiXinLog;

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static object GetDataSourceObject()
            {
                return global::Localization.ResourceStrings.Text091();
            }

            /// <summary>
            /// RefreshReport renders only what is set at call time, so it must come after the
            /// layout and data sources are in place.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal static void RefreshReportViewer(object viewer) => ((ReportViewer)viewer).RefreshReport();
        }
    }
}
