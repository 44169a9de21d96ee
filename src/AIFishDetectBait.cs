/*
 * Behavior Designer action that stays running indefinitely and, when DoLog is true, logs the name
 * of each collider entering its trigger.
 */
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks;
using UnityEngine;

[TaskCategory("DORDEVEX/AIFishSchool")]
[TaskDescription("Detect if bait is touched")]
public class AIFishDetectBait : Action
{
    public SharedBool DoLog;

	#region Actions

	public override void OnStart()
	{

    }

	public override TaskStatus OnUpdate()
	{
		// Always Running, so this task never completes by itself.
		return TaskStatus.Running;
	}

    public override void OnTriggerEnter(Collider other)
    {
        if (DoLog.Value)
            Debug.Log(string.Format("{0} entered the trigger.", other.gameObject.name));
    }

	#endregion Actions
}
