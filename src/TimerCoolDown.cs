/*
 * Drives a text countdown for one server-side timer. startTimer asks the server for the remaining
 * time under a request id equal to the timer type's name; when the matching get_remain_time
 * response arrives, a local timer of that type is created from now to now plus the remaining time.
 * Update then ticks it and refreshes the text until it finishes, when the text shows
 * NoneLanguage's text and the component can be started again. initNetworking must run before the
 * response arrives, or the response is never heard.
 */
using UnityEngine;
using UnityEngine.UI;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities.Data;

public class TimerCoolDown : MonoBehaviour
{
    public Text remainTimeText;
    public Transform myTransform;

    /// <summary>
    /// Stays null between startTimer and the server's reply, so remainTime reads 0 and isFinished
    /// reads true during that wait.
    /// </summary>
    private RisingTimer timer;

    private SmartFox sfs;

    public string requestId;
    private long buildtime;

    /// <summary>
    /// Blocks a second startTimer until the timer finishes or cancel runs.
    /// </summary>
    private bool _isStarted;

    private TimerType _timerType;

    ///Obtain the type of timer
    public TimerType timerType
    {
        get
        {
            return _timerType;
        }
    }
    ///Obtain the remaining time of timer
    public float remainTime
    {
        get
        {
            if (timer == null)
            {
                return 0;
            }
            return timer.remainTimeInSecond;
        }
    }
    ///The timer is finished or not
    public bool isFinished
    {
        get
        {
            if (timer == null)
            {
                return true;
            }
            return timer.isFinished;
        }
    }

    ///Init the networking for the countdown
    public void initNetworking()
    {
        if (sfs == null)
        {
            sfs = SmartFoxConnection.getConnection();
            // The listener is added once per component and removed in OnDestroy; every extension
            // response reaches it, so responses are filtered by cmd and request id.
            sfs.AddEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
        }
    }

    ///The listener to be called when receiving response from server
    private void onExtensionResponse(BaseEvent e)
    {
        /* step 1: Obtain the args of the request/response */
        string cmd = (string)e.Params["cmd"];
        ISFSObject parameters = (ISFSObject)e.Params["params"];

        if ("get_remain_time".Equals(cmd))
        {
            long remainTime = parameters.GetLong("remain_time");
            string serverResponse = parameters.GetUtfString("request_id");
            long startTime = GameUtils.getCurrentTimeJava();
            long endTime = startTime + remainTime;
            // Only the response whose request_id equals this component's requestId is used; timer
            // types without a branch below leave the timer unchanged.
            if (!string.IsNullOrEmpty(requestId) && requestId.Equals(serverResponse))
            {
                ///After receiving response from server, we initialize the corresponding timer
                if (timerType == TimerType.ShieldTimer)
                {
                    timer = new ShieldTimer(startTime, endTime);
                }
                else if (timerType == TimerType.TicketTimer)
                {
                    timer = new TicketTimer(startTime, endTime);
                }
                else if (timerType == TimerType.AutoReinforceUnitTimer)
                {
                    timer = new AutoReinforceUnitTimer(startTime, endTime);
                }
                else if (timerType == TimerType.BoostRewardTimer)
                {
                    timer = new BoostRewardTimer(startTime, endTime);
                }
                else if (timerType == TimerType.BuilderTimer)
                {
                    timer = new BuilderTimer(startTime, endTime);
                }
                remainTimeText.text = string.Empty;
            }
        }
    }

    private void Update()
    {
        if (timer != null)
        {
            if (timer.isFinished)
            {
                // A finished timer is dropped and _isStarted cleared so startTimer can run again.
                timer = null;
                remainTimeText.text = string.Empty;
                gameObject.SetActive(true);
                remainTimeText.text = new NoneLanguage().getText();
                _isStarted = false;
            }
            else
            {
                timer.updateMe();
                updateUI();
            }
        }
    }

    private void OnDestroy()
    {
        if (sfs != null)
        {
            sfs.RemoveEventListener(SFSEvent.EXTENSION_RESPONSE, onExtensionResponse);
        }
    }

    private void updateUI()
    {
        // Passes one second more than the timer reports, so 59 remaining seconds are formatted as
        // 60.
        remainTimeText.text = GameUtils.formatCountDown(timer.remainTimeInSecond + 1);
    }

    ///Force to finish the timer
    public void forceFinish()
    {
        if (timer != null)
        {
            timer.forceFinish();
        }
        else
        {
            Debug.LogErrorFormat("Error");
        }
    }

    ///Start the timer
    public void startTimer(long serverEndTime, TimerType timerType)
    {
        // A call while already started logs an error and changes nothing.
        if (!_isStarted)
        {
            _isStarted = true;
            _timerType = timerType;
            requestId = timerType.ToString();
            remainTimeText.text = string.Empty;
            GlobalService.getRemainTime(requestId, serverEndTime);
            gameObject.SetActive(true);
        }
        else
        {
            Debug.LogErrorFormat("Error");
        }
    }

    ///Cancel the timer
    public void cancel()
    {
        // Both branches hide the object and allow a new start; only a running timer is
        // force-finished first.
        if (timer != null)
        {
            timer.forceFinish();
            timer = null;
            remainTimeText.text = string.Empty;
            gameObject.SetActive(false);
            _isStarted = false;
        }
        else
        {
            _isStarted = false;
            remainTimeText.text = string.Empty;
            gameObject.SetActive(false);
        }
    }
}
