/*
 * Wraps the Everyplay recording plugin in static calls that game code can make from anywhere,
 * while one persistent menu object listens to its events. Awake subscribes six handlers and
 * OnDestroy removes them. Readiness and face-cam permission arrive through events and are cached
 * in static fields, which the static properties return. When an upload completes, the current
 * fight result screen is told that the video was shared.
 */
using UnityEngine;

public class CustomEveryplay : MenuBaseScreen 
{
    /// <summary>
    /// Stays false until Everyplay raises ReadyForRecording, and then holds whatever value that
    /// event last reported.
    /// </summary>
    private static bool _isReadyForRecording = false;
    private static bool _isRecordingSupported = false;
    private static bool _isFaceCamPermissionGranted = false;
    #region Callbacks
    private void RecordingStarted()
    {
        Debug.Log("---->  RecordingStarted()");
    }

    private void RecordingStopped()
    {
        Debug.Log("---->  RecordingStopped()");
    }

    private void ReadyForRecording(bool enabled)
    {
        _isReadyForRecording = enabled;
    }

    private void FaceCamRecordingPermission(bool granted)
    {
        _isFaceCamPermissionGranted = granted;
    }

    private void UploadDidStart(int videoId)
    {
    }

    /// <summary>
    /// Only the four fight result screens react; on any other current screen a completed upload
    /// changes nothing.
    /// </summary>
    private void UploadDidComplete(int videoId)
    {
        if(MenuControllerObject.CurrentScreen == MenuControllerObject.LeagueFightResultPopUp)
        {
            MenuControllerObject.LeagueFightResultPopUp.SharedVideoUsingEveryplay();
        }
        else if (MenuControllerObject.CurrentScreen == MenuControllerObject.EventFightResultPopup)
        {
            MenuControllerObject.EventFightResultPopup.SharedVideoUsingEveryplay();
        }
        else if (MenuControllerObject.CurrentScreen == MenuControllerObject.SpecialEventFightResultPopup)
        {
            MenuControllerObject.SpecialEventFightResultPopup.SharedVideoUsingEveryplay();
        }
        else if (MenuControllerObject.CurrentScreen == MenuControllerObject.RestrictedFightResultScreen)
        {
            MenuControllerObject.RestrictedFightResultScreen.SharedVideoUsingEveryplay();
        }
    }
    #endregion
    #region overrides
    private void Awake()
    {
        base.Awake();
        // Keeps this object, and so its event subscriptions, alive across scene loads, so an
        // upload that finishes after a scene change still reaches the handler.
        DontDestroyOnLoad(gameObject);
        Everyplay.RecordingStarted += RecordingStarted;
        Everyplay.RecordingStopped += RecordingStopped;
        Everyplay.ReadyForRecording += ReadyForRecording;
        Everyplay.FaceCamRecordingPermission += FaceCamRecordingPermission;
        Everyplay.UploadDidStart += UploadDidStart;
        Everyplay.UploadDidComplete += UploadDidComplete;
    }

    private void OnDestroy()
    {
        // Must mirror Awake exactly, or the static Everyplay events would keep invoking handlers
        // on a destroyed object.
        Everyplay.RecordingStarted -= RecordingStarted;
        Everyplay.RecordingStopped -= RecordingStopped;
        Everyplay.ReadyForRecording -= ReadyForRecording;
        Everyplay.FaceCamRecordingPermission -= FaceCamRecordingPermission;
        Everyplay.UploadDidStart -= UploadDidStart;
        Everyplay.UploadDidComplete -= UploadDidComplete;
    }

    private void Start()
    {
        base.Start();
    }

    private void Update()
    {
        base.Update();
    }
    #endregion
    #region public functions
    public static bool IsSupported
    {
        get
        {
            return Everyplay.IsSupported();
        }
    }

    public static bool IsRecordingSupported
    {
        get
        {
            return Everyplay.IsRecordingSupported();
        }
    }

    public static bool IsReadyForRecording
    {
        get
        {
            return _isReadyForRecording;
        }
    }

    public static bool IsFaceCamPermissionGranted
    {
        get
        {
            return _isFaceCamPermissionGranted;
        }
    }

    /// <summary>
    /// Each call starts a fresh recording: one already running is stopped first. Nothing happens
    /// when Everyplay or recording is unsupported on the device.
    /// </summary>
    public static void StartRecording()
    {
        if (Everyplay.IsSupported() && Everyplay.IsRecordingSupported())
        {
            if (Everyplay.IsRecording())
            {
                Everyplay.StopRecording();
            }
            Everyplay.StartRecording();
        }
        else
        {
        }
    }

    public static void StopRecording()
    {
        if (Everyplay.IsRecording())
        {
            Everyplay.StopRecording();
        }
    }

    public static void PauseRecording()
    {
        // Checking IsPaused first makes repeated pause calls harmless; ResumeRecording applies the
        // same check in reverse.
        if (!Everyplay.IsPaused())
        {
            Everyplay.PauseRecording();
        }
    }

    public static void ResumeRecording()
    {
        if (Everyplay.IsPaused())
        {
            Everyplay.ResumeRecording();
        }
    }

    public static void PlayLastRecording()
    {
        Everyplay.PlayLastRecording();
    }

    public static void ShowSharingModal()
    {
        Everyplay.ShowSharingModal();
    }
    #endregion
}
