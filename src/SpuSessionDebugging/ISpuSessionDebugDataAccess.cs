/*
 * Interface for recording the timing and outcome of a per-product processing session as it moves
 * through pipeline stages. CreateNewSession takes the pipeline, product, seller and match IDs.
 * Each Set method addresses a session by productMatchId and batchId only, and stamps a fetch,
 * save, post-process, database-update or map-monitor time, an error message or a check code.
 */
namespace WeldeMex.PriteRel.SpuSessionDebugging
{
    public interface ISpuSessionDebugDataAccess
    {
        /// <summary>
        /// batchId is 0 when the caller leaves it out.
        /// </summary>
        void CreateNewSession(PipelineType pipelineType, int productMatchId, int productId, int sellerId, long batchId = 0);
        void SetData3FetchTime(int productMatchId, int batchId);
        void SetData2FetchTime(int productMatchId, int batchId);
        void SetData3SaveTime(int productMatchId, int batchId);
        void SetData2SaveTime(int productMatchId, int batchId);
        void SetPostProcessReceiveTime(int productMatchId, int batchId);
        void SetPostProcessCompleteTime(int productMatchId, int batchId);
        void SetUpdateDbReceiveTime(int productMatchId, int batchId);
        void SetUpdateDbCompleteTime(int productMatchId, int batchId);
        void SetMapMonitorReceiveTime(int productMatchId, int batchId);
        void SetMapMonitorCompleteTime(int productMatchId, int batchId);
        void SetErrorMessage(int productMatchId, int batchId, string error);
        void SetCheckCode(int productMatchId, int batchId, int checkCode);
    }
}
