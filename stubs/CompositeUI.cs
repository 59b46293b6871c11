// Stand-in for the Composite UI Application Block (Microsoft.Practices.CompositeUI), which no
// package registry serves: a WorkItem that builds smart parts, holds services and fires event
// topics, with the smart part and event broker types that the Config Tool uses.
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Practices.CompositeUI.EventBroker;
using Microsoft.Practices.ObjectBuilder;

namespace Microsoft.Practices.CompositeUI
{
    /// <summary>
    /// Holds the smart parts and services of a part of the application, and fires its event topics
    /// </summary>
    public class WorkItem
    {
        private Dictionary<string, List<KeyValuePair<object, MethodInfo>>> _subscriptions = new Dictionary<string, List<KeyValuePair<object, MethodInfo>>>();

        #region Public methods
        /// <summary>
        /// Constructor
        /// </summary>
        public WorkItem()
        {
            SmartParts = new SmartPartCollection( this );
            Services = new ServiceCollection();
        }

        /// <summary>
        /// The smart parts, by id
        /// </summary>
        public SmartPartCollection SmartParts { get; private set; }

        /// <summary>
        /// The services, by type
        /// </summary>
        public ServiceCollection Services { get; private set; }

        /// <summary>
        /// Fire a topic: call each method subscribed to it
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RaiseEvent( string topic, object sender, EventArgs e )
        {
            List<KeyValuePair<object, MethodInfo>> subscribers;
            if ( _subscriptions.TryGetValue( topic, out subscribers ) )
            {
                foreach ( KeyValuePair<object, MethodInfo> subscriber in subscribers )
                {
                    subscriber.Value.Invoke( subscriber.Key, new object[] { sender, e } );
                }
            }
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Create an object: give it this WorkItem, a new object for each [CreateNew] property,
        /// and subscribe its [EventSubscription] methods
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        internal object Build( Type type )
        {
            object item = Activator.CreateInstance( type );
            foreach ( PropertyInfo property in type.GetProperties() )
            {
                if ( property.PropertyType == typeof( WorkItem ) && property.CanWrite )
                {
                    property.SetValue( item, this, null );
                }
                else if ( property.IsDefined( typeof( CreateNewAttribute ), true ) )
                {
                    property.SetValue( item, Build( property.PropertyType ), null );
                }
            }
            foreach ( MethodInfo method in type.GetMethods() )
            {
                foreach ( EventSubscriptionAttribute subscription in method.GetCustomAttributes( typeof( EventSubscriptionAttribute ), true ) )
                {
                    if ( !_subscriptions.ContainsKey( subscription.Topic ) )
                    {
                        _subscriptions.Add( subscription.Topic, new List<KeyValuePair<object, MethodInfo>>() );
                    }
                    _subscriptions[ subscription.Topic ].Add( new KeyValuePair<object, MethodInfo>( item, method ) );
                }
            }
            return item;
        }
        #endregion
    }

    /// <summary>
    /// The smart parts of a WorkItem, by id
    /// </summary>
    public class SmartPartCollection
    {
        private WorkItem _workItem;
        private Dictionary<string, object> _items = new Dictionary<string, object>();

        internal SmartPartCollection( WorkItem workItem )
        {
            _workItem = workItem;
        }

        /// <summary>
        /// Build a new smart part and add it under an id
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public T AddNew<T>( string id )
        {
            T smartPart = (T)_workItem.Build( typeof( T ) );
            _items.Add( id, smartPart );
            return smartPart;
        }

        /// <summary>
        /// The smart part under an id, or null
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public object Get( string id )
        {
            object smartPart;
            _items.TryGetValue( id, out smartPart );
            return smartPart;
        }

        /// <summary>
        /// Remove a smart part
        /// </summary>
        /// <param name="smartPart"></param>
        public void Remove( object smartPart )
        {
            foreach ( KeyValuePair<string, object> kvp in _items )
            {
                if ( kvp.Value == smartPart )
                {
                    _items.Remove( kvp.Key );
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The services of a WorkItem, by type
    /// </summary>
    public class ServiceCollection
    {
        private Dictionary<Type, object> _services = new Dictionary<Type, object>();

        /// <summary>
        /// Register a service
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="service"></param>
        public void Add<T>( T service )
        {
            _services[ typeof( T ) ] = service;
        }

        /// <summary>
        /// The service of a type; when there is none, null, or an exception if it must exist
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ensureExists"></param>
        /// <returns></returns>
        public T Get<T>( bool ensureExists )
        {
            object service;
            if ( !_services.TryGetValue( typeof( T ), out service ) && ensureExists )
            {
                throw new InvalidOperationException( "No service of type " + typeof( T ).FullName + " is registered" );
            }
            return (T)service;
        }
    }
}

namespace Microsoft.Practices.CompositeUI.SmartParts
{
    /// <summary>
    /// Marks a view as a smart part
    /// </summary>
    [AttributeUsage( AttributeTargets.Class )]
    public class SmartPartAttribute : Attribute
    {
    }

    /// <summary>
    /// How a smart part is to be shown
    /// </summary>
    public interface ISmartPartInfo
    {
    }

    /// <summary>
    /// A smart part that tells how it is to be shown
    /// </summary>
    public interface ISmartPartInfoProvider
    {
        ISmartPartInfo GetSmartPartInfo( Type smartPartInfoType );
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    /// <summary>
    /// The thread a subscriber is called on
    /// </summary>
    public enum ThreadOption
    {
        UserInterface
    }

    /// <summary>
    /// Subscribes a method (object sender, EventArgs e) to an event topic
    /// </summary>
    [AttributeUsage( AttributeTargets.Method )]
    public class EventSubscriptionAttribute : Attribute
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="topic"></param>
        /// <param name="thread"></param>
        public EventSubscriptionAttribute( string topic, ThreadOption thread )
        {
            // The thread option is ignored in this stub, so subscribers run on the firing thread;
            // CAB, given UserInterface, calls them on the user-interface thread.
            Topic = topic;
        }

        /// <summary>
        /// The topic
        /// </summary>
        public string Topic { get; private set; }
    }
}
