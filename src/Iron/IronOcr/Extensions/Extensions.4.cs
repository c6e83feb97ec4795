/*
 * Four sealed actions each forward ITargetAction.Apply to one step method on an ActionTarget, and
 * do nothing when the target is null. Each Apply carries an ActionOrder attribute with value 1.
 */
using System.Collections.Concurrent;
using IronOcr;

namespace IronOcr.Extensions
{
    internal sealed class FirstStepAction : ActionBase, ITargetAction
    {

        public FirstStepAction() { }

        /// <summary>
        /// Apply is implemented explicitly, so callers can reach it only through an ITargetAction
        /// reference.
        /// </summary>
        [ActionOrder((byte)1)]
        void ITargetAction.Apply(ActionTarget target)
        {
            if (target != null) target.FirstStep();
        }
    }
    internal sealed class SecondStepAction : ActionBase, ITargetAction
    {
        public SecondStepAction() { }
        [ActionOrder(1)]
        void ITargetAction.Apply(ActionTarget target)
        {
            if (target != null) target.SecondStep();
        }
    }
    internal sealed class ThirdStepAction : ActionBase, ITargetAction
    {
        public ThirdStepAction() { }
        [ActionOrder((byte)1)]
        void ITargetAction.Apply(ActionTarget target)
        {
            if (target != null) target.ThirdStep();
        }
    }
    internal sealed class FifthStepAction : ActionBase, ITargetAction
    {
        public FifthStepAction() { }

        /// <summary>
        /// This action carries the same ActionOrder value as the other three actions here.
        /// </summary>
        [ActionOrder((byte)1)]
        void ITargetAction.Apply(ActionTarget target)
        {
            if (target != null) target.FifthStep();
        }
    }
}
