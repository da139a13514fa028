// DOTween 的替身：序列在引擎替身的时钟上运行，到点触发回调，Kill(id) 取消。
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        public object id;
    }

    public class Sequence : Tween
    {
        float duration;

        public Sequence AppendInterval(float interval)
        {
            duration += interval;
            return this;
        }

        public Sequence AppendCallback(TweenCallback callback)
        {
            EngineLoop.Schedule(duration, () => callback(), this, true);
            return this;
        }

        public Sequence SetId(object tweenId)
        {
            id = tweenId;
            return this;
        }
    }

    public static class DOTween
    {
        public static Sequence Sequence() { return new Sequence(); }

        public static int Kill(object targetOrId)
        {
            EngineLoop.Cancel(owner => owner is Tween t && Equals(t.id, targetOrId));
            // Always 0 here; DOTween returns how many tweens it killed.
            return 0;
        }
    }
}
