/*
 * Finds and masks listed words in text using a character trie of lower-cased words. The trie is
 * built from a word list or from bytes that Serialize produced. Serialize flattens it into
 * id-linked NodeData records, child before parent, with the root record last and left at Id 0,
 * which the byte constructor requires. Match reports whether any word occurs anywhere. Replace
 * masks the longest word found at each start position.
 */
using ProtoSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brivabex.Protocol.Utils
{
    public class KeywordFilter
    {
        /// <summary>
        /// Flat form of one trie node. Children point to other records by Id, not by nesting.
        /// </summary>
        [ProtoMessage]
        public class NodeData
        {
            [ProtoMessage]
            public class Pair
            {
                [ProtoField(1)]
                public char Character;

                [ProtoField(2)]
                public uint NodeId;
            }

            [ProtoField(1)] public uint Id;
            [ProtoField(2)] public bool End;
            [ProtoField(3, Rule = ProtoFieldRule.Optional)] public Pair[] Children;
        }

        [ProtoMessage]
        public class Data
        {
            [ProtoField(1)] public NodeData[] Nodes;
        }

        const char DefaultReplaceCharacter = '*';

        /// <summary>
        /// There is no root Node object. This map from a word's first character to its subtree
        /// serves as the root.
        /// </summary>
        Dictionary<char, Node> m_rootNodes = new Dictionary<char, Node>();

        /// <summary>
        /// Each word is trimmed and lower-cased first. An empty or blank word throws
        /// ArgumentException, and a repeated word only re-marks the same end node.
        /// </summary>
        public KeywordFilter(IEnumerable<string> words)
        {
            foreach (var word in words)
            {
                var w = word.Trim().ToLower();
                if (string.IsNullOrEmpty(w))
                    throw new ArgumentException("empty word");
                Node.Add(m_rootNodes, w, 0);
            }
        }

        public KeywordFilter(byte[] bytes)
        {
            var data = ProtoSerializer<Data>.Deserialize(bytes);

            // Serialize writes the root last with Id 0, so any other layout is rejected here.
            if (data.Nodes.Length == 0 || data.Nodes[data.Nodes.Length-1].Id != 0)
                throw new ArgumentException("Bad serialized data");

            Dictionary<uint, NodeData> nodes = new Dictionary<uint, NodeData>();
            // Every record is indexed by Id so that children can be resolved by lookup. A repeated
            // Id makes Dictionary.Add throw.
            foreach (var node in data.Nodes)
                nodes.Add(node.Id, node);

            NodeData rootData = data.Nodes[data.Nodes.Length-1];
            foreach (var child in rootData.Children)
            {
                var root = DeserializeNode(nodes, child.Character, child.NodeId);
                m_rootNodes.Add(child.Character, root);
            }
        }

        private static Node DeserializeNode(IDictionary<uint, NodeData> nodes, char character, uint nodeId)
        {
            var data = nodes[nodeId];
            // Select is lazy. The Node constructor enumerates it, which builds the whole subtree
            // recursively at construction.
            var children = data.Children != null ? data.Children.Select(child => DeserializeNode(nodes, child.Character, child.NodeId)) : null;
            return new Node(character, data.End, children);
        }

        public byte[] Serialize()
        {
            var nodes = new List<NodeData>();

            var children = new List<NodeData.Pair>();
            // Ids start at 1 because 0 is left for the root record added last. For the single word
            // "ab": 'b' gets 1, 'a' gets 2, and the root (Id 0) lists ('a', 2). The list order is
            // b, a, root.
            uint nodeId = 1;
            foreach (KeyValuePair<char, Node> kv in m_rootNodes)
            {
                children.Add(new NodeData.Pair { Character = kv.Key, NodeId = kv.Value.Serialize(nodes, ref nodeId) });
            }
            nodes.Add(new NodeData { Children = children.ToArray() });

            return ProtoSerializer<Data>.Serialize(new Data { Nodes = nodes.ToArray() });
        }

        public bool Match(string text)
        {
            text = text.ToLower();
            for (int i = 0; i < text.Length; i++)
            {
                // With depthFirst false, the walk stops at the first word end, so any word that
                // occurs as a substring is enough to return true.
                if (Node.Match(m_rootNodes, text, i, false) >= 0)
                    return true;
            }
            return false;
        }

        public string Replace(string text, char replaceCharacter = DefaultReplaceCharacter)
        {
            // This early check returns the original string instance when nothing matches.
            if (!Match(text)) return text;

            // Characters are replaced in the original-case copy, while matching runs on the
            // lower-cased text.
            var textChars = text.ToCharArray();
            text = text.ToLower();
            for (int i = 0; i < text.Length; i++)
            {
                // Takes the longest word starting at i. With words "ab" and "abc", "xAbcd" becomes
                // "x***d".
                var last = Node.Match(m_rootNodes, text, i, true);
                if (last >= 0)
                {
                    for (int j = i; j <= last; j++) textChars[j] = replaceCharacter;
                    // The loop's i++ then resumes after the masked span, so a word starting inside
                    // that span is not checked separately.
                    i = last;
                }
            }
            // Words are matched in lower case; the characters not replaced keep their case.
            return new string(textChars);
        }

        /// <summary>
        /// One trie character. m_wordEnd marks that a word ends here, and m_children stays null
        /// until a longer word needs it.
        /// </summary>
        class Node
        {
            private char m_char;
            private bool m_wordEnd;
            private Dictionary<char, Node> m_children;

            private Node(char ch)
            {
                m_char = ch;
            }

            public Node(char ch, bool wordEnd, IEnumerable<Node> children)
            {
                m_char = ch;
                m_wordEnd = wordEnd;
                if (children != null)
                {
                    m_children = new Dictionary<char, Node>();
                    foreach (Node node in children)
                        m_children.Add(node.m_char, node);
                }
            }

            /// <summary>
            /// Post-order: children take ids before their parent, so each child id is smaller.
            /// Returns this node's id for the parent's Pair.
            /// </summary>
            public uint Serialize(ICollection<NodeData> data, ref uint nodeId)
            {
                List<NodeData.Pair> children = null;
                if (m_children != null && m_children.Count > 0)
                {
                    children = new List<NodeData.Pair>();
                    foreach (var kv in m_children)
                    {
                        children.Add(new NodeData.Pair { Character = kv.Key, NodeId = kv.Value.Serialize(data, ref nodeId) });
                    }
                }
                var node = new NodeData { Id = nodeId++, End = m_wordEnd, Children = children != null ? children.ToArray() : null };
                data.Add(node);

                return node.Id;
            }

            /// <summary>
            /// index is the position just after this node's character. Reaching the word's length
            /// marks this node as a word end.
            /// </summary>
            private void AddSubsequent(string word, int index)
            {
                if (index > word.Length)
                    throw new ArgumentOutOfRangeException("index");
                else if (index == word.Length)
                    m_wordEnd = true;
                else
                {
                    if (m_children == null)
                        m_children = new Dictionary<char, Node>();

                    Add(m_children, word, index);
                }
            }

            /// <summary>
            /// Finds or creates the node for word[index], then continues with the rest of the word
            /// below it.
            /// </summary>
            public static void Add(Dictionary<char, Node> nodes, string word, int index)
            {
                char ch = word[index];
                Node node;
                if (nodes.Count == 0 || !nodes.TryGetValue(ch, out node))
                {
                    node = new Node(ch);
                    nodes.Add(ch, node);
                }
                node.AddSubsequent(word, index + 1);
            }

            /// <summary>
            /// Follows text from index down the trie and returns the index of the last character of
            /// a matched word, or -1. depthFirst false returns the shortest match and true the
            /// longest. The walk stops at the end of the text or at a missing child.
            /// </summary>
            public static int Match(Dictionary<char, Node> nodes, string text, int index, bool depthFirst)
            {
                int last = -1;
                Node node;
                while (index < text.Length && nodes != null && nodes.TryGetValue(text[index], out node))
                {
                    if (node.m_wordEnd)
                    {
                        if (!depthFirst)
                            return index;
                        else
                            last = index;
                    }
                    nodes = node.m_children;
                    ++index;
                }
                return last;
            }
        }
    }
}
