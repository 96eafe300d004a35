// Stands in for Unity's MonoBehaviour and coroutines: StartCoroutine, Invoke, and the yield instructions.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Unlike Unity, which logs an error and does not start a coroutine on an inactive
            // object, this stub starts it whatever the owner's active state.
            Coroutine co = new Coroutine(this, routine);
            Runtime.coroutines.Add(co);
            co.Step();
            return co;
        }

        public void Invoke(string methodName, float time)
        {
            Runtime.invokes.Add(new Runtime.PendingInvoke { target = this, method = methodName, due = Time.time + time });
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public sealed class WaitForFixedUpdate : YieldInstruction { }

    // A running coroutine: a stack of enumerators (a yielded IEnumerator runs nested) and what it waits for.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done;
        internal int readyFrame;
        internal float readyTime;
        internal int readyFixedStep = -1;
        internal Coroutine waitFor;
        internal AsyncOperation waitOp;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            stack.Push(routine);
        }

        internal bool Ready(bool fixedStep)
        {
            if (readyFixedStep >= 0) return fixedStep && Runtime.fixedStep >= readyFixedStep;
            if (fixedStep) return false;
            if (waitFor != null) return waitFor.done;
            if (waitOp != null) return waitOp.isDone;
            return Time.frameCount >= readyFrame && Time.Reached(readyTime);
        }

        internal void Step()
        {
            waitFor = null;
            waitOp = null;
            readyFixedStep = -1;
            readyTime = 0;
            while (stack.Count > 0)
            {
                IEnumerator top = stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (System.Exception e)
                {
                    Messages.Report(e);
                    stack.Clear();
                    break;
                }
                if (!more)
                {
                    stack.Pop();
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested)
                {
                    stack.Push(nested);
                    continue;
                }
                if (y is Coroutine child)
                {
                    if (child.done) continue;
                    waitFor = child;
                    return;
                }
                if (y is AsyncOperation op)
                {
                    if (op.isDone) continue;
                    waitOp = op;
                    return;
                }
                if (y is WaitForFixedUpdate)
                {
                    readyFixedStep = Runtime.fixedStep + 1;
                    return;
                }
                readyFrame = Time.frameCount + 1;
                if (y is WaitForSeconds w) readyTime = Time.time + w.seconds;
                return;
            }
            done = true;
            foreach (Coroutine parent in Runtime.coroutines.ToArray())
                if (parent.waitFor == this && !parent.done) parent.Step();
        }
    }
}
