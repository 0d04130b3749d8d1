/*
 * Wraps a libvlc event manager pointer, attaching and detaching callbacks through LibVlcEvents and
 * recording which event types are attached.
 */
using System;
using System.Collections.Generic;

namespace VideoLan
{
    internal class VlcEventManager
    {
        private IntPtr p_event_manager;
        private List<VlcEventType> _AttachedEvents;

        internal VlcEventManager(IntPtr p_event_manager)
        {
            _AttachedEvents = new List<VlcEventType>();
            this.p_event_manager = p_event_manager;
        }

        internal void AttachEvent(VlcEventType EventType, VlcCallback Callback, IntPtr UserData)
        {
            LibVlcEvents.libvlc_event_attach(p_event_manager, EventType, Callback, UserData);
            _AttachedEvents.Add(EventType);
        }

        internal void DetachEvent(VlcEventType EventType, VlcCallback Callback, IntPtr UserData)
        {
            LibVlcEvents.libvlc_event_detach(p_event_manager, EventType, Callback, UserData);
            // Remove drops one occurrence, so a type attached twice stays reported as attached
            // until it is detached twice.
            _AttachedEvents.Remove(EventType);
        }

        internal bool IsAttached(VlcEventType EventType)
        {
            return _AttachedEvents.Contains(EventType);
        }
    }
}
