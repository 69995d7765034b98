/*
 * Tests that a cancel affects only the run of a composite or fork command it lands in; the next
 * run does every child and succeeds. Each child is a Step that records its name in a shared list.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Commands;
using Xunit;

namespace Jalnora.Common.Tests
{
    public class CompositeCommandTests
    {
        /// <summary>
        /// Appends Name to the shared Ran list on each Do, then runs OnDo, so the list shows which
        /// children ran and in what order; Do and Undo both return true.
        /// </summary>
        private class Step : IGxCommand
        {
            public readonly List<string> Ran;
            public readonly string Name;
            public Action OnDo;

            public Step(List<string> ran, string name)
            {
                Ran = ran;
                Name = name;
            }

            public CommandKey Key { get { return default(CommandKey); } }

            public bool Do()
            {
                Ran.Add(Name);
                if (OnDo != null)
                    OnDo();
                return true;
            }

            public bool Undo() { return true; }
        }

        [Fact]
        public void ACancelledRunEndsCanceledAndTheNextRunDoesEveryChild()
        {
            List<string> ran = new List<string>();
            CompositeCommand composite = new CompositeCommand();
            Step first = new Step(ran, "a");
            composite.AddCommand(first);
            composite.AddCommand(new Step(ran, "b"));

            // Cancelling from inside the first child's Do puts the cancel in the middle of the
            // run, after "a" and before "b".
            first.OnDo = composite.Cancel;
            // Do still returns true on a cancelled run; the cancel shows only in Status.
            Assert.True(composite.Do());
            Assert.Equal(CommandRunStatus.Canceled, composite.Status);
            Assert.Equal(new List<string> { "a" }, ran);

            // With the callback cleared, the second run checks that the earlier cancel does not
            // carry over.
            first.OnDo = null;
            ran.Clear();
            Assert.True(composite.Do());
            Assert.Equal(CommandRunStatus.Succeeded, composite.Status);
            Assert.Equal(new List<string> { "a", "b" }, ran);
        }

        [Fact]
        public void AForkCancelledAfterARunSucceedsWhenRunAgain()
        {
            ForkCommand fork = new ForkCommand();
            fork.AddCommand(new Step(new List<string>(), "a"));
            Assert.True(fork.Do());

            // The cancel comes after the fork has already finished a run; the next Do and Undo
            // must still succeed.
            fork.Cancel();
            Assert.True(fork.Do());
            Assert.Equal(CommandRunStatus.Succeeded, fork.Status);
            Assert.True(fork.Undo());
        }
    }
}
