/*
 * Device states; a worker sets Run, then OK or Fail by ErrorId.
 */
namespace LS2.Class
{
    public enum devicestatusoption
    {
        dtoWait,
        dtoRun,
        dtoOK,
        dtoFail
    }
}
