/*
 * Wraps a .NET action as a Java IRunnable. ScheduleNext posts Run to a Handler that belongs to the
 * thread that created the object.
 */
using Android.OS;

namespace com.dravavan.controls
{
    public class Runnable: Java.Lang.Object, Java.Lang.IRunnable
    {
        readonly Handler _handler;
        readonly System.Action _action;

        public Runnable(System.Action action)
        {
            _action = action;
            // Handler() binds to the current thread's looper, so the object has to be created on a
            // thread that has one, such as the UI thread.
            _handler = new Handler();
        }

        public void Run()
        {
            _action();
        }

        public void ScheduleNext(int millis = 50)
        {
            _handler.PostDelayed(Run, millis);
        }
    }
}
