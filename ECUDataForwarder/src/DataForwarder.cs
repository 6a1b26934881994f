/*
 * Abstract base that bundles a listener, an interpreter and a broadcaster with an active flag; the
 * three protected fields can only be set by subclasses, which also supply name, description and
 * version. Activate only sets the flag, while Deactivate clears it and then stops the broadcaster.
 */
namespace ECUDataForwarder
{
    public abstract class DataForwarder
    {
        protected IListener dataListener;
        protected IInterpreter dataInterpreter;
        protected IBroadcaster dataBroadcaster;

        private bool active;

        public IListener Listener { 
            get { return dataListener;} 
        }
        public IInterpreter Interpreter { 
            get { return dataInterpreter;} 
        }
        public IBroadcaster Broadcaster { 
            get { return dataBroadcaster; }
        }

        public bool Active { get { return active; } }

        public abstract string GetName();
        public abstract string GetDescription();
        public abstract string GetVersion();

        public void Activate()
        {
            active = true;
        }
        
        public void Deactivate()
        {
            active = false;

            // Throws NullReferenceException if a subclass never assigned dataBroadcaster.
            Broadcaster.Stop();
        }
    }
}
