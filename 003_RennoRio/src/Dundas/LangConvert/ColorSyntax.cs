/*
 * Converts source text into colour-coded HTML using language rules stored as XML in an embedded
 * resource, so LoadConfigXML must run before Process or ProcessFile. The public Process finds the
 * language's block by its ID attribute and passes it to a recursive Process. That method
 * repeatedly jumps to the next delimiter, classifies the text before it against the block's Token
 * nodes, and wraps each piece in that node's PreData and PostData. A token can hand control to
 * another block through SwitchToBlock or NextBlock, which recurse while sharing one input
 * position. Every regex built for a token pattern is cached in regLookup, keyed by its pattern
 * text.
 */
using System;
using System.Text;
using System.IO;
using System.Xml;
using System.Collections;
using System.Text.RegularExpressions;

using RennoRio.Properties;

namespace Dundas.LangConvert
{
    /// <summary>
    /// This class color codes application source 
    /// </summary>
    public class ColorSyntax
    {
        /// <summary>
        /// XML that contains regular expressions.
        /// </summary>
        protected XmlDocument xmlDoc;

        /// <summary>
        /// Caches regex patterns.  The cache is filled as patterns are first
        /// matched, so each regular expression is built only once.
        /// </summary>
        protected Hashtable regLookup;

        /// <summary>
        /// Only the regex cache is created here; xmlDoc stays null until LoadConfigXML is called.
        /// </summary>
        public ColorSyntax()
        {
            regLookup = new Hashtable();
        }

        /// <summary>
        /// Load the language definitions from the config resource.
        /// </summary>
        public void LoadConfigXML()
        {
            xmlDoc = new XmlDocument();
            // A null resolver keeps the parser from fetching external DTDs or entities while the
            // rules are loaded.
            xmlDoc.XmlResolver = null;
            xmlDoc.InnerXml = Resources.config;
        }

        /// <summary>
        /// Load a file from disk and call Process to process it.
        /// </summary>
        /// <param name="filename">file to process.</param>
        /// <param name="language">language with which to process it.</param>
        /// <returns>String.  Source file converted to HTML.</returns>
        public string ProcessFile(string filename, string language)
        {
            StreamReader reader = null;

            try
            {
                // The whole file is read into memory at once, and the finally block closes the
                // reader even when Process throws.
                reader = new StreamReader(filename);
                StringBuilder str = new StringBuilder(reader.ReadToEnd());
                string processed = Process(str, language);

                

                return processed;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        #region Process methods
        /// <summary>
        /// Process a string, passing off the work to a recursive call to
        /// the routine.  Handle any pre- and post-data.
        /// </summary>
        /// <param name="codeIn">entire source file.  takes line breaks into account.</param>
        /// <param name="language">language processing at the moment.  Used to look for the right block tag.</param>
        /// <returns>string</returns>
        public string Process(StringBuilder codeIn, string language)
        {
            StringBuilder output = new StringBuilder();
            int inPos = 0;

            // The ID is searched depth-first through the whole document. A language with no
            // matching ID yields null, which the recursive Process dereferences at once, so
            // language must name a configured block.
            XmlNode node = FindNodeByAttribute(xmlDoc, "ID", language);

            // Document-wide PreData and PostData under the Languages root wrap the entire output
            // once, outside the language block's own wrappers.
            if (xmlDoc["Languages"]["PreData"] != null)
            {
                output.Append(xmlDoc["Languages"]["PreData"].InnerText);
            }

            // inPos starts at 0 and is shared by reference with every nested block, so each
            // recursion resumes exactly where the previous one stopped.
            output.Append(Process(codeIn, ref inPos, node));

            if (xmlDoc["Languages"]["PostData"] != null)
            {
                output.Append(xmlDoc["Languages"]["PostData"].InnerText);
            }

            return output.ToString();
        }

        /// <summary>
        /// Recursive call to process code.  Starts at a block level and goes
        /// down from there.
        /// </summary>
        /// <param name="codeIn">entire string passed in.</param>
        /// <param name="inPos">start of string being parsed out.</param>
        /// <param name="currentBlock">block in which we're currently working.</param>
        /// <returns>string</returns>
        protected StringBuilder Process(StringBuilder codeIn, ref int inPos, XmlNode currentBlock)
        {
            StringBuilder output = new StringBuilder();
            // tokenPos counts the non-empty tokens seen in this block, starting at 1, for Token
            // nodes with a Pos attribute; overrideTag keeps the last NextBlock seen.
            int tokenPos = 0;
            string overrideTag = null;

            //
            // Start with the front data.  This can be called more than once.
            //
            if (currentBlock["PreData"] != null)
            {
                output.Append(currentBlock["PreData"].InnerText);
            }

            //
            // This part gets kinda screwy.
            // It works by building an OR statement of all delimiters, so it always hops
            // to the next delimiter.  A regular expression is then applied to the stuff
            // that comes before that point to see if it matches a token that we know about.
            //
            // Then, it performs an action based on what type of delimiter it is.
            //
            string sDelimiters = "";
            if (currentBlock["TokenDelimiters"] != null)
            {
                sDelimiters = currentBlock["TokenDelimiters"].InnerText;
            }
            if (currentBlock["EndDelimiter"] != null)
            {
                if (sDelimiters.Length > 0)
                {
                    sDelimiters += "|";
                }
                sDelimiters += currentBlock["EndDelimiter"].InnerText;
            }

            foreach (XmlNode node in currentBlock.ChildNodes)
            {
                if (node.Name == "Token" &&
                    node.Attributes["Delimited"] != null &&
                    node.Attributes["Delimited"].Value == "False")
                {
                    sDelimiters += "|" + node.Attributes["Value"].Value;
                }
            }
            // Unlike token patterns, this alternation is rebuilt on every call and never cached.
            Regex delims = new Regex(sDelimiters, RegexOptions.Multiline);

            while (inPos < codeIn.Length)
            {
                // The search starts at inPos. The text from inPos up to the match is the candidate
                // token, or the rest of the input when no delimiter remains.
                Match found = delims.Match(codeIn.ToString(), inPos);

                string token;

                if (!found.Success)
                {
                    token = codeIn.ToString().Substring(inPos);
                }
                else
                {
                    token = codeIn.ToString().Substring(inPos, found.Index - inPos);
                }

                bool bMatch;

                //
                // First, process out non-delimited tokens.
                //
                if (token.Length > 0)
                {
                    tokenPos++;
                    bMatch = false;

                    // Only Token nodes without a Delimited attribute are tried here, in document
                    // order, and the first that qualifies wins. A node with Value must match the
                    // whole token and, if it also has Pos, must be at that token position; a node
                    // with only Pos matches any text at that position. Example: Pos 1 with no
                    // Value styles the block's first token.
                    foreach (XmlNode node in currentBlock.ChildNodes)
                    {
                        if (node.Name == "Token" &&
                            node.Attributes["Delimited"] == null)
                        {
                            if (node.Attributes["Value"] != null)
                            {
                                if (IsMatch(node, token))
                                {
                                    if (node.Attributes["Pos"] == null)
                                    {
                                        bMatch = true;
                                    }
                                    else if (int.Parse(node.Attributes["Pos"].Value) == tokenPos)
                                    {
                                        bMatch = true;
                                    }
                                }
                            }
                            else if (node.Attributes["Pos"] != null)
                            {
                                if (int.Parse(node.Attributes["Pos"].Value) == tokenPos)
                                {
                                    bMatch = true;
                                }
                            }

                            if (bMatch)
                            {
                                output.Append(CreateOutputToken(token, node));
                                // inPos moves past the token before any SwitchToBlock, so the
                                // nested block starts right after it.
                                inPos += token.Length;

                                if (node.Attributes["NextBlock"] != null)
                                {
                                    // NextBlock is not entered here; it is remembered and
                                    // processed once this block's loop ends, and a later NextBlock
                                    // replaces an earlier one.
                                    overrideTag = node.Attributes["NextBlock"].Value;
                                }

                                if (node.Attributes["SwitchToBlock"] != null)
                                {
                                    output.Append(Process(codeIn, ref inPos,
                                        FindNodeByAttribute(xmlDoc, "ID",
                                        node.Attributes["SwitchToBlock"].Value)));
                                }
                                break;
                            }
                        }
                    }   // end foreach

                    // Unmatched text gets the block's TokenDefault wrapper when one exists,
                    // otherwise plain escaped HTML; either way inPos moves past it.
                    if (!bMatch)
                    {
                        // What do we do if it's not there?  Apply a default token.
                        if (currentBlock["TokenDefault"] != null)
                        {
                            output.Append(CreateOutputToken(token, currentBlock["TokenDefault"]));
                        }
                        else
                        {
                            output.Append(FormatHTML(token));
                        }

                        inPos += token.Length;
                    }
                }   // end if token.Length > 0
                
                //
                // And now go to the token delimiter.  Output the delimiter
                // and plow on through.
                //
                if (!found.Success)
                {
                    // With no delimiter left, the remaining text was already emitted as the last
                    // token, so the block ends here.
                    break;
                }

                bMatch = false;

                token = found.Value;

                //
                // Added this to get rid of duplicate code backgrounds when two blocks are next to each other.
                //
                bool bSwitchPreferred = false;
                // A delimiter that wholly matches the block's TokenDelimiters pattern goes
                // straight to plain escaped output without trying the Delimited tokens.
                if (currentBlock["TokenDelimiters"] != null && IsMatch(currentBlock["TokenDelimiters"].InnerText, token))
                {
                    bSwitchPreferred = true;
                }

                if (!bSwitchPreferred)
                {
                    // Every Token node with a Delimited attribute is tried here, whatever its
                    // value. A Delimited False token added to the alternation above therefore gets
                    // its styling at this step, and only whole-delimiter matches count.
                    foreach (XmlNode node in currentBlock.ChildNodes)
                    {
                        if (node.Name == "Token" &&
                            node.Attributes["Delimited"] != null)
                        {
                            if (node.Attributes["Value"] != null)
                            {
                                if (IsMatch(node, token))
                                {
                                    bMatch = true;
                                }
                            }

                            if (bMatch)
                            {
                                output.Append(CreateOutputToken(token, node));
                                bMatch = true;
                                inPos += token.Length;

                                if (node.Attributes["NextBlock"] != null)
                                {
                                    overrideTag = node.Attributes["NextBlock"].Value;
                                }

                                if (node.Attributes["SwitchToBlock"] != null)
                                {
                                    output.Append(
                                        Process(codeIn, ref inPos, 
                                        FindNodeByAttribute(xmlDoc, "ID", node.Attributes["SwitchToBlock"].Value)));
                                }
                                break;
                            }
                        }   // if node.Name == "Token"
                    }   // foreach XmlNode
                }

                if (!bMatch)
                {
                    // What do we do if it's not there?  Apply a default token.

                    output.Append(FormatHTML(token));
                    inPos += token.Length;
                }

                // The end delimiter has already been written by one of the branches above, so
                // leaving here keeps it inside this block's output, before PostData.
                if (currentBlock["EndDelimiter"] != null && IsMatch(currentBlock["EndDelimiter"].InnerText, token))
                {
                    break;
                }

            }   // end while !inPos

            //
            // if we got an override switch here, do it.
            //
            if (overrideTag != null)
            {
                // Continues in the NextBlock from the shared inPos; that block's output is placed
                // after this block's content but before this block's PostData.
                output.Append(Process(codeIn, ref inPos, FindNodeByAttribute(xmlDoc, "ID", overrideTag)));

                overrideTag = null;
            }

            //
            // Finally, append the ending data to HTML and return.
            //
            if (currentBlock["PostData"] != null)
            {
                output.Append(currentBlock["PostData"].InnerText);
            }

            return output;
        }
        #endregion

        #region HTML creation methods
        /// <summary>
        /// Find out if a token matches a regular expression.  Uses regLookup to
        /// check for existing regular expressions.
        /// </summary>
        /// <param name="tokenNode">Token to apply formatting to.</param>
        /// <param name="token">Token string to match against RegEx.</param>
        /// <returns>true if it matches.</returns>
        protected bool IsMatch(XmlNode tokenNode, string token)
        {
            string pattern;

            // The cache is keyed by pattern text alone, so the IgnoreCase choice of the first node
            // that builds a pattern applies to every later use of it, including through the string
            // overload.
            pattern = tokenNode.Attributes["Value"].Value;

            Regex r;

            if (regLookup[pattern] == null)
            {
                if (tokenNode.Attributes["IgnoreCase"] == null)
                {
                    r = new Regex(pattern, RegexOptions.Multiline);
                }
                else
                {
                    r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
                }

                regLookup.Add(pattern, r);
            }
            else
            {
                r = (Regex)regLookup[pattern];
            }

            Match found = r.Match(token);

            // The match must cover the whole token, and only the first match is examined: pattern
            // a|ab on token ab finds a at index 0 with length 1, so the result is false.
            if (found.Success)
            {
                if (found.Index == 0 && found.Length == token.Length)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Find out if a token matches a regular expression.  Uses regLookup to
        /// check for existing regular expressions.
        /// </summary>
        /// <param name="pattern">regular expression to match against.</param>
        /// <param name="token">token to match regular expression with.</param>
        /// <returns>true if it matches.</returns>
        protected bool IsMatch(string pattern, string token)
        {
            // Same caching and whole-token rule as the node overload, but a newly built regex is
            // always case-sensitive; it is used for the TokenDelimiters and EndDelimiter patterns.
            Regex r;

            if (regLookup[pattern] == null)
            {
                r = new Regex(pattern, RegexOptions.Multiline);

                regLookup.Add(pattern, r);
            }
            else
            {
                r = (Regex)regLookup[pattern];
            }

            Match found = r.Match(token);

            if (found.Success)
            {
                if (found.Index == 0 && found.Length == token.Length)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Format for normal output to the screen.
        /// </summary>
        /// <param name="str">string to format.</param>
        /// <returns>formatted string.</returns>
        protected string FormatHTML(string str)
        {
            // Format '&' first so it doesn't step on future formats
            str = str.Replace("&", "&amp;");
            // Example: a<b becomes a&lt;b, whereas escaping & after this step would turn it into
            // a&amp;lt;b.
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            str = str.Replace("\"", "&quot;");
            // Each tab becomes exactly four spaces, regardless of the column it sits in.
            str = str.Replace("\t", "    ");

            return str;
        }

        /// <summary>
        /// Create an output token wrapped in the node's pre- and post-data.
        /// </summary>
        /// <param name="token">token to be highlighted.</param>
        /// <param name="tokenNode">tag attributes used to determine how to highlight the code.</param>
        /// <returns>formatted token.</returns>
        protected string CreateOutputToken(string token, XmlNode tokenNode)
        {
            // PreData and PostData are appended unescaped, so they can carry HTML markup, while
            // only the token itself passes through FormatHTML.
            string output = "";

            if (tokenNode["PreData"] != null)
            {
                output += tokenNode["PreData"].InnerText;
            }

            output += this.FormatHTML(token);

            if (tokenNode["PostData"] != null)
            {
                output += tokenNode["PostData"].InnerText;
            }

            return output;
        }
        #endregion

        #region XML getter methods
        /// <summary>
        /// Given a node, an attribute, and a desired value, find a specified node that's a
        /// child of the node.
        /// </summary>
        /// <param name="nodes">XmlNode to start from.</param>
        /// <param name="attrib">Attribute to search for, like "ID".</param>
        /// <param name="val">Value to match.  This is returned when it's found.</param>
        /// <returns>XmlNode object or null.</returns>
        protected XmlNode FindNodeByAttribute(XmlNode nodes, string attrib, string val)
        {
            // Starting with isFound true makes the internal search return the first node whose
            // attrib equals val, in depth-first document order.
            bool isFound = true;
            return FindNextNodeByAttributeIntern(null, nodes, attrib, val, ref isFound);
        }

        /// <summary>
        /// Given a node, an attribute, and a desired value, find the next XmlNode child
        /// of that node.
        /// </summary>
        /// <param name="prevNode">Node to skip.  Nodes returned will *not* be the node specified in this argument.</param>
        /// <param name="nodes">XmlNode to start from.</param>
        /// <param name="attrib">Attribute to search for, like "ID".</param>
        /// <param name="val">Value to match.  This is returned when it's found.</param>
        /// <returns>XmlNode object or null.</returns>
        protected XmlNode FindNextNodeByAttribute(XmlNode prevNode, XmlNode nodes, string attrib, string val)
        {
            // Starting false makes the search pass over matches until it reaches prevNode itself,
            // then return the next match after it; if prevNode is never reached the result is
            // null.
            bool isFound = false;
            return FindNextNodeByAttributeIntern(prevNode, nodes, attrib, val, ref isFound);
        }

        /// <summary>
        /// Internally called by the other functions to find an XmlNode given criteria
        /// like an attribute type and value to match.
        /// </summary>
        /// <param name="prevNode">Node to skip.  Nodes returned will *not* be the node specified in this argument.</param>
        /// <param name="nodes">XmlNode to start from.</param>
        /// <param name="attrib">Attribute to search for, like "ID".</param>
        /// <param name="val">Value to match.  This is returned when it's found.</param>
        /// <param name="bPrevFound">
        /// If this value is true, it indicates that the previous node was found and we're just
        /// looking for the next node with the given criteria.
        /// </param>
        /// <returns>XmlNode or null.</returns>
        protected XmlNode FindNextNodeByAttributeIntern(XmlNode prevNode, XmlNode nodes, string attrib, string val, ref bool bPrevFound)
        {
            // Tests each child in order and recurses into it right after, giving a preorder
            // search. bPrevFound is passed by reference, so finding prevNode deep in one branch
            // lets a match in a later branch be returned.
            if (!nodes.HasChildNodes)
            {
                return null;
            }

            for (XmlNode next = nodes.FirstChild; next != null; next = next.NextSibling)
            {
                try
                {
                    // A node lacking the attribute, or a text node whose Attributes is null,
                    // throws NullReferenceException here; the catch skips that node, and the
                    // search still descends into its children.
                    if (next.Attributes[attrib].Value == val)
                    {
                        if (bPrevFound)
                        {
                            return next;
                        }

                        // prevNode is recognised by reference and only when it carries the
                        // searched value; reaching it sets bPrevFound, so the next match found
                        // anywhere after it is returned.
                        if (next == prevNode)
                        {
                            bPrevFound = true;
                        }
                    }
                }
                catch (NullReferenceException)
                {
                }

                if (next.HasChildNodes)
                {
                    XmlNode ret = FindNextNodeByAttributeIntern(prevNode, next, attrib, val, ref bPrevFound);
                    if (ret != null)
                    {
                        return ret;
                    }
                }
            }
            return null;
        }
        #endregion
    }
}
