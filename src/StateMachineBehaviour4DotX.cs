/*
 * Watches an Animator every frame and raises enter, update and exit callbacks for each layer.
 * Start sizes the per-layer arrays from layerCount. Update then compares each layer's state hash
 * with the last one seen: a changed hash fires enter, otherwise update fires, and exit fires when
 * a transition ends. The virtual On* methods forward to the matching events.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class StateMachineBehaviour4DotX : MonoBehaviour
{
    private Animator mAnimator;
    /// <summary>
    /// Last fullPathHash seen per layer; Start sets -1, so the first Update fires enter on every
    /// layer.
    /// </summary>
    private int[] mLayerLastStateNameHash;
    /// <summary>
    /// Source state snapshot taken when a transition begins, reported later as the exiting state.
    /// </summary>
    private AnimatorStateInfo[] mLayerLastStateInfos;
    /// <summary>
    /// True from the first transitioning frame until exit has fired for that layer.
    /// </summary>
    private bool[] mLayerStateIsInTransition;


    public delegate void EventSMB4DotX(Animator animator, AnimatorStateInfo stateInfo, int layerIndex);

    public event EventSMB4DotX onStateEnter;
    public event EventSMB4DotX onStateUpdate;
    public event EventSMB4DotX onStateExit;

    public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { if (onStateEnter != null) { onStateEnter(animator, stateInfo, layerIndex); } }
    public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { if (onStateUpdate != null) { onStateUpdate(animator, stateInfo, layerIndex); } }
    public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { if (onStateExit != null) { onStateExit(animator, stateInfo, layerIndex); } }

    void Start()
    {
        mAnimator = this.gameObject.GetComponent<Animator>();
        mLayerLastStateNameHash = new int[mAnimator.layerCount];
        mLayerLastStateInfos = new AnimatorStateInfo[mAnimator.layerCount];

        mLayerStateIsInTransition = new bool[mAnimator.layerCount];

        for (int i = 0; i < mAnimator.layerCount; i++)
        {
            mLayerLastStateNameHash[i] = -1;


            this.mLayerStateIsInTransition[i] = false;
        }

    }

    void Update()
    {
        AnimatorStateInfo animatorStateInfo;
        int layerCount = mAnimator.layerCount;

        for (int layerIndex = 0; layerIndex < layerCount; layerIndex++)
        {
            if (mAnimator.IsInTransition(layerIndex))
            {
                // During a transition the destination state counts as current, so its enter fires
                // at transition start.
                animatorStateInfo = mAnimator.GetNextAnimatorStateInfo(layerIndex);

                if (!this.mLayerStateIsInTransition[layerIndex])
                {
                    // Captured only on the first transitioning frame, before later frames could
                    // replace it.
                    this.mLayerLastStateInfos[layerIndex] = this.mAnimator.GetCurrentAnimatorStateInfo(layerIndex);
                    this.mLayerStateIsInTransition[layerIndex] = true;
                }
            }
            else
            {
                animatorStateInfo = mAnimator.GetCurrentAnimatorStateInfo(layerIndex);

                if (this.mLayerStateIsInTransition[layerIndex])
                {
                    this.mLayerStateIsInTransition[layerIndex] = false;
                    // For A to B, the order is enter B, then update B each frame, then exit A once
                    // the transition finishes.
                    OnStateExit(this.mAnimator, this.mLayerLastStateInfos[layerIndex], layerIndex);
                }

            }

            if (animatorStateInfo.fullPathHash != mLayerLastStateNameHash[layerIndex])
            {
                mLayerLastStateNameHash[layerIndex] = animatorStateInfo.fullPathHash;
                OnStateEnter(mAnimator, animatorStateInfo, layerIndex);
            }
            else
            {
                OnStateUpdate(mAnimator, animatorStateInfo, layerIndex);
            }
        }
    }

}
