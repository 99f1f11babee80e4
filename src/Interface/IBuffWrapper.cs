/*
 * Declares lifecycle hooks for a buff: first run, update with elapsed time, apply by name, removal
 * and keep-time reset.
 */
using Util;

namespace MasterServerLib.Interface
{
    public interface IBuffWrapper
    {
        void onUpdate(float deltaTime);
        void onRemove();
        void onFirst();
        void onApply(string name);
        void ResetKeepTime();
    }
}
