// Stand-in for the Everyplay video SDK: a MonoBehaviour on the scene's "Everyplay" object. Records
// each call in SdkLog and answers from the calls made so far; support is a setting of the device.
// Its native messages (host: Player.SendMessage("Everyplay", ...)) raise the static events.
using System;
using UnityEngine;

public class Everyplay : MonoBehaviour
{
    public static bool Supported = true;
    public static bool RecordingSupported = true;

    public static event Action RecordingStarted;
    public static event Action RecordingStopped;
    public static event Action<bool> ReadyForRecording;
    public static event Action<bool> FaceCamRecordingPermission;
    public static event Action<int> UploadDidStart;
    public static event Action<int> UploadDidComplete;

    public static bool IsSupported()
    {
        SdkLog.Add("Everyplay.IsSupported");
        return Supported;
    }

    public static bool IsRecordingSupported()
    {
        SdkLog.Add("Everyplay.IsRecordingSupported");
        return RecordingSupported;
    }

    public static bool IsRecording()
    {
        SdkLog.Add("Everyplay.IsRecording");
        return SdkLog.Latest("Everyplay.StartRecording", "Everyplay.StopRecording");
    }

    public static bool IsPaused()
    {
        SdkLog.Add("Everyplay.IsPaused");
        return SdkLog.Latest("Everyplay.PauseRecording", "Everyplay.ResumeRecording", "Everyplay.StartRecording", "Everyplay.StopRecording");
    }

    public static void StartRecording()
    {
        SdkLog.Add("Everyplay.StartRecording");
    }

    public static void StopRecording()
    {
        SdkLog.Add("Everyplay.StopRecording");
    }

    public static void PauseRecording()
    {
        SdkLog.Add("Everyplay.PauseRecording");
    }

    public static void ResumeRecording()
    {
        SdkLog.Add("Everyplay.ResumeRecording");
    }

    public static void PlayLastRecording()
    {
        SdkLog.Add("Everyplay.PlayLastRecording");
    }

    public static void ShowSharingModal()
    {
        SdkLog.Add("Everyplay.ShowSharingModal");
    }

    // Native message receivers: the message is empty, "true"/"false", or a video id.
    void EveryplayRecordingStarted(string message)
    {
        RecordingStarted?.Invoke();
    }

    void EveryplayRecordingStopped(string message)
    {
        RecordingStopped?.Invoke();
    }

    void EveryplayReadyForRecording(string message)
    {
        ReadyForRecording?.Invoke(message == "true");
    }

    void EveryplayFaceCamRecordingPermission(string message)
    {
        FaceCamRecordingPermission?.Invoke(message == "true");
    }

    void EveryplayUploadDidStart(string message)
    {
        UploadDidStart?.Invoke(int.Parse(message));
    }

    void EveryplayUploadDidComplete(string message)
    {
        UploadDidComplete?.Invoke(int.Parse(message));
    }
}
