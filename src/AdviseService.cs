/*
 * Cancels a batch of investment advices in one service call and turns the reply into one result
 * row per advice. The advise ids from the input list are packed into a single request. A failed
 * call is rethrown with a resource prefix on its message. A nonzero overall error marks every
 * returned row with that error; otherwise each row's own error number chooses a failure or success
 * message.
 */
namespace O.Menu.Trade.NEEQ
{
    using O.Common.GlobalContext;
    using O.Common.LogicServiceEQ;
    using O.Common.Public;
    using O.EquityCommon;
    using System.Collections.Generic;
    using System.Linq;

    public class AdviseService
    {
        public List<RetAdvCancel> AdviseCancel(List<SingleAdviseViewModel> adviseList) {
            RetAdvCancel item;
            var retList = new List<RetAdvCancel>();

            // This is a deferred query, so the ids are read from adviseList only when the foreach
            // below enumerates them.
            var advids = from q in adviseList select q.AdviseId; 

            var subinput = new LSINPUT_股转交易_股转投资建议撤销();
            foreach (var advid in advids) {
                subinput.JyOexchangebizEntrustSerialNo.Add(new jy_osecupubadviseid() { 
                    AdviseId = advid
                });
            }
            LSOUTPUT_股转交易_股转投资建议撤销 output;
            try
            {
                output = GContext.Get<LSControllerEQ>().LS_股转交易_股转投资建议撤销.Call(subinput, -1);
            }
            catch (ServiceCallerException exception)
            {
                // The new exception keeps FuncNo and FuncName, carries the original as its inner
                // exception, and only prefixes ErrorInfo, so callers still see which function
                // failed.
                throw new ServiceCallerException(exception.FuncNo, 0, Properties.Resources.ServiceErrorPrefix + exception.ErrorInfo, exception, 0, 0, "") { FuncName = exception.FuncName };
            }

            // Rows are built from the reply's list, not from adviseList, so if the reply list is
            // empty an overall error returns an empty list.
            if (output.ErrorNo != 0)
            {
                for (int i = 0; i < output.JyOexchangebizSparamCancelout.Count; i++)
                {
                    item = new RetAdvCancel
                    {
                        ErrorMsg = Properties.Resources.CancelAdviseErr + output.ErrorInfo,
                        ErrorNo = output.ErrorNo,
                        AdviceId = output.JyOexchangebizSparamCancelout[i].AdviseId
                    };
                    retList.Add(item);
                }
                return retList;
            }
            for (int j = 0; j < output.JyOexchangebizSparamCancelout.Count; j++)
            {
                // Only a positive row error counts as a failure; a zero or negative value gets the
                // success message, with that value copied into ErrorNo.
                if (output.JyOexchangebizSparamCancelout[j].ErrorNo > 0)
                {
                    item = new RetAdvCancel
                    {
                        ErrorMsg = Properties.Resources.CancelAdviseFailed + output.JyOexchangebizSparamCancelout[j].ErrorInfo,
                        ErrorNo = output.JyOexchangebizSparamCancelout[j].ErrorNo,
                        AdviceId = output.JyOexchangebizSparamCancelout[j].AdviseId
                    };
                }
                else
                {
                    item = new RetAdvCancel
                    {
                        ErrorMsg = Properties.Resources.CancelAdviseSuccess,
                        ErrorNo = output.JyOexchangebizSparamCancelout[j].ErrorNo,
                        AdviceId = output.JyOexchangebizSparamCancelout[j].AdviseId
                    };
                }
                retList.Add(item);
            }
            // Results follow the order of the reply's rows, one per row.
            return retList;
        }
    }
}
