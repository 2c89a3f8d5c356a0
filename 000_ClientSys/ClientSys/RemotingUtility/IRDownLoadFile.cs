using System.Collections;

namespace RemotingUtility
{
    /// <summary>
    /// The application server's export service: a procedure's result tables, zipped as XML.
    /// </summary>
    public interface IRDownLoadFile
    {
        /// <summary>The procedure's tables as one zipped XML data file.</summary>
        byte[] DataExport(string hostName, string procedureName, ArrayList parameterNames, ArrayList parameterValues);
        /// <summary>The procedure's tables as one zipped XML file with its schema inline.</summary>
        byte[] DataExport_XSD(string hostName, string procedureName, ArrayList parameterNames, ArrayList parameterValues);
        /// <summary>The data a remote client keeps in step, zipped; empty when there is nothing new.</summary>
        byte[] DataExportSyncData(string hostName);
    }
}
