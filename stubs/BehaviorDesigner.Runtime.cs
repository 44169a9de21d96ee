// Plain stand-in for the Behavior Designer plug-in (BehaviorDesigner.Runtime and its Tasks): the
// task members the scripts use. The behaviour-tree runner, a host, is not rebuilt; a caller runs a
// task as a tree would, by calling OnStart, OnUpdate and OnTriggerEnter.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
    public class SharedBool
    {
        public bool Value { get; set; }
    }
}

namespace BehaviorDesigner.Runtime.Tasks
{
    public enum TaskStatus { Inactive, Failure, Success, Running }

    public abstract class Action
    {
        public virtual void OnStart() { }
        public virtual TaskStatus OnUpdate() => TaskStatus.Success;
        public virtual void OnTriggerEnter(Collider other) { }
    }

    public class TaskCategoryAttribute : Attribute
    {
        public TaskCategoryAttribute(string category) { }
    }

    public class TaskDescriptionAttribute : Attribute
    {
        public TaskDescriptionAttribute(string description) { }
    }
}
