using UnityEngine;

/// <summary>
/// Shared panel contract. Each implementation shown here ends Init by hiding itself.
/// </summary>
public interface IUIManager
{
    void Init();
    void Show();
    void Hide();
    void SetBgColor(Color bgcolor);
}

public enum LogType
{
    log_normal,
    LogType_good,
    LogType_error,
}
