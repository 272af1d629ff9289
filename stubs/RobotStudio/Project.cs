// Stand-in for the host's (RobotStudio-like CAD host) project model: objects, change events, collections, undo steps.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio
{
    public enum ProjectObjectChangeType
    {
        Added,
        Removed,
        Modified
    }

    public enum CancelUndoStepType
    {
        Rollback,
        KeepOperations
    }

    public class ProjectObjectChangedEventArgs : EventArgs
    {
        public ProjectObjectChangedEventArgs(ProjectObject changedObject, ProjectObjectChangeType changeType)
        {
            ChangedObject = changedObject;
            ChangeType = changeType;
        }

        public ProjectObject ChangedObject { get; }

        public ProjectObjectChangeType ChangeType { get; }
    }

    public class ProjectObjectRemovedEventArgs : EventArgs
    {
        public ProjectObjectRemovedEventArgs(ProjectObject removedObject)
        {
            RemovedObject = removedObject;
        }

        public ProjectObject RemovedObject { get; }
    }

    public delegate void ProjectObjectChangedEventHandler(object sender, ProjectObjectChangedEventArgs e);

    public delegate void ProjectObjectRemovedEventHandler(object sender, ProjectObjectRemovedEventArgs e);

    public abstract class ProjectObject
    {
        private string m_name = "";

        public static event ProjectObjectChangedEventHandler ProjectObjectChanged;

        public string Name
        {
            get { return m_name; }
            set { string old = m_name; m_name = value; Changed(() => Name = old); }
        }

        public ProjectObject Parent { get; internal set; }

        public override string ToString()
        {
            return Name;
        }

        internal Project OwnerProject
        {
            get
            {
                ProjectObject top = this;
                while (top.Parent != null)
                {
                    top = top.Parent;
                }
                return top as Project;
            }
        }

        internal void Changed(Action undo)
        {
            Project.UndoContext.Record(undo);
            Raise(ProjectObjectChangeType.Modified);
        }

        internal void Raise(ProjectObjectChangeType changeType)
        {
            if (OwnerProject != null)
            {
                ProjectObjectChanged?.Invoke(this, new ProjectObjectChangedEventArgs(this, changeType));
            }
        }
    }

    public class ProjectObjectCollection<T> : IEnumerable<T> where T : ProjectObject
    {
        private readonly List<T> m_items = new List<T>();
        private readonly ProjectObject m_owner;

        internal ProjectObjectCollection(ProjectObject owner)
        {
            m_owner = owner;
        }

        public int Count => m_items.Count;

        public T this[int index] => m_items[index];

        public void Add(T item)
        {
            Insert(m_items.Count, item);
        }

        public void Remove(T item)
        {
            int index = m_items.IndexOf(item);
            if (index < 0)
            {
                return;
            }
            item.Raise(ProjectObjectChangeType.Removed);
            item.OwnerProject?.RaiseRemoved(item);
            m_items.Remove(item);
            item.Parent = null;
            Project.UndoContext.Record(() => Insert(index, item));
        }

        internal void Insert(int index, T item)
        {
            m_items.Insert(index, item);
            item.Parent = m_owner;
            Project.UndoContext.Record(() => Remove(item));
            item.Raise(ProjectObjectChangeType.Added);
        }

        internal int IndexOf(T item)
        {
            return m_items.IndexOf(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return m_items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public abstract class Project : ProjectObject
    {
        private static Project s_active;

        public static event EventHandler ActiveProjectChanged;

        public event ProjectObjectRemovedEventHandler ProjectObjectRemoved;

        public static UndoContext UndoContext { get; } = new UndoContext();

        public static Project ActiveProject
        {
            get { return s_active; }
            set
            {
                Project old = s_active;
                s_active = value;
                if (old != null && old != value)
                {
                    old.OnClosed();
                }
                ActiveProjectChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        internal virtual void OnClosed()
        {
        }

        internal void RaiseRemoved(ProjectObject removed)
        {
            ProjectObjectRemoved?.Invoke(this, new ProjectObjectRemovedEventArgs(removed));
        }
    }

    public class UndoContext
    {
        private readonly Stack<List<Action>> m_steps = new Stack<List<Action>>();
        private bool m_rollingBack;

        public void BeginUndoStep(string name)
        {
            m_steps.Push(new List<Action>());
        }

        public void EndUndoStep()
        {
            if (m_steps.Count == 0)
            {
                return;
            }
            List<Action> step = m_steps.Pop();
            if (m_steps.Count > 0)
            {
                m_steps.Peek().AddRange(step);
            }
        }

        public void CancelUndoStep(CancelUndoStepType type)
        {
            if (type != CancelUndoStepType.Rollback || m_steps.Count == 0)
            {
                return;
            }
            List<Action> step = m_steps.Peek();
            m_rollingBack = true;
            try
            {
                for (int i = step.Count - 1; i >= 0; i--)
                {
                    step[i]();
                }
            }
            finally
            {
                m_rollingBack = false;
                step.Clear();
            }
        }

        internal void Record(Action undo)
        {
            if (!m_rollingBack && m_steps.Count > 0)
            {
                m_steps.Peek().Add(undo);
            }
        }
    }
}
