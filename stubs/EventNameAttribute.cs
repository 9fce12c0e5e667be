// Stand-in for ABP's event-name attribute (package Volo.Abp.EventBus, not served here): it names
// the event an event class is published and subscribed under.
using System;

namespace Volo.Abp.EventBus;

[AttributeUsage(AttributeTargets.Class)]
public class EventNameAttribute : Attribute
{
    public EventNameAttribute(string name)
    {
        Name = name;
    }

    public string Name { get; }
}
