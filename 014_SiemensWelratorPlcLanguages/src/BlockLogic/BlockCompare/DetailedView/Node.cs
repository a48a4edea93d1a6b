using System.Collections;
using System.Collections.Generic;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    /// <summary>
    /// A node of the tree a view description is parsed into: its value and its child nodes. Enumerating a node
    /// walks its whole subtree below it, depth first.
    /// </summary>
    internal sealed class Node<T> : IEnumerable<Node<T>>
    {
        private readonly List<Node<T>> m_Children = new List<Node<T>>();

        public Node(T value)
        {
            Value = value;
        }

        public T Value { get; }

        public IReadOnlyList<Node<T>> Children => m_Children;

        public Node<T> Add(Node<T> child)
        {
            m_Children.Add(child);
            return child;
        }

        public IEnumerator<Node<T>> GetEnumerator()
        {
            foreach (Node<T> child in m_Children)
            {
                yield return child;
                foreach (Node<T> descendant in child)
                    yield return descendant;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
