// Stand-in for the meter communication library (Telbetor.Fetcher, a separate library of the
// maker that no registry serves): the meter models, error codes, memory kinds and the event
// delegates that SelroVo uses.
using System;

namespace Telbetor
{
    /// <summary>
    /// Meter models known to the library. The value is the meter ID passed to every Fetcher call;
    /// PAT_RCD_Option and PAT_IMP2 carry the IDs that frmSettingPAT80XProcess names for PAT-800
    /// and PAT-805.
    /// </summary>
    public enum MeterModel
    {
        No = 0,
        NONE = No,
        OTHER = 1,
        MRU,
        MRU_2,
        MRU2,
        MRU200,
        MRU200_2,
        MRU200_3,
        MRU200_4,
        MRU200_5,
        MRU200_6,
        MRU200E,
        MRU210,
        MRU2xx,
        MRU2xx_plus,
        MRU300,
        MRP200,
        MRP200_POL,
        MRP200_2,
        MRP200_3,
        MRP200_4,
        MRP200_5,
        MRP200_6,
        MRP210,
        MRP220,
        MRP2xx,
        MRP2xx_plus,
        MPI,
        MPI525,
        MIC_2,
        MRE,
        MRE_New,
        PAT_RCD_Option = 34,
        PAT_IMP2 = 35,
        MIE_2,
        EurotestMI3100,
        MP_95,
        EurotestMI3122,
        MRU200RS485,
        FuMingMI3121,
        MRP400,
        PAT_IMP2_Multi,
        MRD,
        Eurtest93xS,
        EurotestMCM,
        EuroCET,
        LOGGER_51X,
        MPI_525,
        MPI_527,
        C736_TH,
        C592
    }

    /// <summary>
    /// Error codes raised through the *Error events.
    /// </summary>
    public enum ErrorID
    {
        CANCEL = 1,
        COMPORT_NOT_RESPOND,
        METER_DONT_RESPOND,
        RS_CONVERTER_WRONG,
        METER_MISMATCH,
        NO_METER_FOUND,
        ERR_BREAK,
        ERR_NO_METER,
        ERR_FETCH,
        COMMERROR,
        connectPHYERROR,
        connectERROR,
        storeMETERINFORECORDFAIL,
        storeRECORDFAIL,
        storeSTORECHANGEFAIL
    }

    /// <summary>
    /// How a meter model keeps its measurements.
    /// </summary>
    public enum MemoryType
    {
        NoMemory,
        MemoryWithoutBank,
        MemoryWithBank
    }

    public delegate void FetcherEventHandler();
    public delegate void FetcherErrorEventHandler(ErrorID Error);
    public delegate void FetcherProgressEventHandler(int Progress);
    public delegate void AutodetectionCompletedEventHandler(int[] IDs, string[] portNames, string[] serialNumbers);
    public delegate void SearchingPortEventHandler(string SerialPortName);
    public delegate void GetLastWrittenCellsCompletedEventHandler(int[] LastWrittenCells);
    public delegate void ReadRTCTimeCompletedEventHandler(Int64 Time);
}
