/*
 * Drives the yearly turn loop as a Unity component and saves the game when the app is paused or
 * quits. While IsBegin is true, each frame advances one game year unless a popup, the year-end box
 * or a pending game event blocks it.
 */
using UnityEngine;

/*
 * 回合制的脚本
 * 
 */
public class TurnBased : MonoBehaviour, IGameManager {

    private bool isBegin;

    public bool IsBegin {
        get {
            return isBegin;
        }
        set {
            this.isBegin = value;
        }
    }

    public void Reset() {
    }

    public void InitInfo() {
        Reset();
    }

    /* 更新事件 */
    private bool GameEventUpdate() {
        // While either box is open, the turn counts as blocked and the year does not advance.
        if (Game.Instance.PopBox.IsShowIng() || Game.Instance.YearEndSettleBox.IsShowIng()) {
            return true;
        }
        GameEventManager eventM = Game.GameDataManager.GameEventM;
        // A true result from the event manager for the current year also holds the turn back.
        return eventM.UpdateEvent(Game.GameDataManager.GetTimeInfo().year);
    }

    void Update() {
        // With nothing blocking, this runs once per frame, so years advance as fast as frames do.
        if (IsBegin) {

            if (GameEventUpdate()) {
                return;// 直接终止掉本轮的update
            }
            TimeInfo timeinfo = Game.GameDataManager.GetTimeInfo();
            Game.GameDataManager.NextYear();
            Game.Instance.FinishToNextYear();
            Game.Instance.UpdateInfo();
        }
    }

    private bool IsEffective() {
        
        return true; /* 有效的状态 */
    }

    /* 后台 切换后台后 计时程序会失效 */
    void OnApplicationPause(bool pause) {
        if (!IsEffective()) {
            return;
        }

        // Saving on pause matters because the timer stops working in the background, per the
        // comment above.
        if (pause) {
            Debug.Log("暂停");
            Game.Instance.SaveGame();

        }
        else {
            Debug.Log("运行");

        }
    }

    void OnApplicationQuit() {
        if (!IsEffective()) {
            return;
        }
        Game.Instance.SaveGame();

        Debug.Log("游戏退出了！！");
    }
}
