/*
 * Walks a chart's XML description depth-first and writes C# or VB.NET statements that rebuild the
 * same chart. GenerateCode prepares the root element and calls GenerateForNode, which recurses
 * through the children. At each element it uses reflection on the Dundas WinControl types to find
 * the element's type, whether it needs its own variable, and how it attaches to its parent.
 * GetPropertyValue turns each attribute's text into a source literal for that property's declared
 * type. When types are not fully qualified, every namespace used is collected through AddImport
 * and written as sorted using lines once the walk is done. VB output uses the same templates, and
 * a final pass turns the // at the start of each line into '.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Collections;
using System.Reflection;
using Microsoft.CSharp;
using System.Drawing.Design;
using System.Drawing;
using System.Text.RegularExpressions;
using Microsoft.VisualBasic;
using System.CodeDom.Compiler;
using Dundas.Charting.WinControl;

namespace RennoRio
{
	/// <summary>
	/// Identifier counters, the databinding-banner flag and the imports list are kept on the
	/// instance. A new generator therefore numbers unnamed variables from 1 and writes the
	/// databinding banner at most once.
	/// </summary>
	public class ChartCodeGenerator
	{
		public enum Platform { AspNet, WindowsForms };

		/// <summary>
		/// Only the exact string "VB.NET" selects VB output; any other value leaves C#. ObjectName
		/// replaces the default root variable name "chartObj".
		/// </summary>
		public ChartCodeGenerator(bool fullyQualifyTypes, Platform platform, string ObjectName, string language)
		{
			platformSupported = platform;
			this.fullyQualifyTypes = fullyQualifyTypes;
			this.identifier = ObjectName;
			if (language.Equals("VB.NET"))
			{
				isVb = true;
			}
		}

		public string identifier = "chartObj";
		/// <summary>
		/// When true, DataPoint children are skipped and a single databinding placeholder banner is
		/// written in their place.
		/// </summary>
		public bool hideDataPoints = true;
		/// <summary>
		/// Maps a Type to the last number used for unnamed variables of that type, so the second
		/// unnamed Series becomes series2.
		/// </summary>
		Hashtable identifierTable = new Hashtable();
		bool dataComment = false;
		/// <summary>
		/// Namespaces gathered while typeName strings are kept short; they are emitted as using
		/// lines only when fullyQualifyTypes is false.
		/// </summary>
		ArrayList importsList = new ArrayList();
		bool fullyQualifyTypes = true;
		bool isVb = false;
		public Platform platformSupported;

		public string GenerateCode(XmlDocument document)
		{
			StringBuilder builder = new StringBuilder();

			//Get Root Node to generate code for
			XmlNode node = document.DocumentElement;

			//Make sure there is no Builde number attribute
			node.Attributes.Remove(node.Attributes["BuildNumber"]);

			//If Generating code for WebForms, Change Size to Width and Height.
			if (platformSupported == Platform.AspNet && node.Attributes["Size"] != null)
			{
				// The web chart takes width and height separately, so "300, 200" becomes Width
				// "300" and Height "200". The new attributes are appended, so they are assigned
				// after the root's other attributes.
				string width = node.Attributes["Size"].Value.Split(',')[0].Trim();
				string height = node.Attributes["Size"].Value.Split(',')[1].Trim();
				node.Attributes.Remove(node.Attributes["Size"]);
				XmlAttribute WidthAttribute = document.CreateAttribute("Width");
				XmlAttribute HeightAttribute = document.CreateAttribute("Height");
				WidthAttribute.Value = width;
				HeightAttribute.Value = height;
				node.Attributes.Append(WidthAttribute);
				node.Attributes.Append(HeightAttribute);
			}

			// A null parent type marks the root element for GenerateForNode.
			GenerateForNode(node, null, null, builder);

			//Fully qualify Types or use "using" statements
			if (!fullyQualifyTypes)
			{
				// Imports are only known after every type has been visited, so the sorted using
				// block is built here and put in front of the generated code.
				importsList.Sort();
				StringBuilder usingBuilder = new StringBuilder();
				foreach (string import in importsList)
				{
					usingBuilder.AppendLine(string.Format(isVb ? "Imports {0}" : "using {0};", import));
				}
				usingBuilder.AppendLine();
				builder = usingBuilder.Append(builder);
			}

			//Convert comments appropriately
			if (isVb)
			{
				// With Multiline, ^ matches at every line start, so only comment lines that begin
				// with // get ' instead; a // inside a string value is left alone.
				return Regex.Replace(builder.ToString(), @"^//", @"'", RegexOptions.Multiline);
			}

			return builder.ToString();
		}


		/// <summary>
		/// A named element gets a name with spaces turned into underscores, the first letter
		/// lowercased and the type name appended: Name "Default" on a ChartArea gives
		/// "defaultChartArea". An unnamed element gets the type name with a lowercase first letter
		/// plus a per-type count, e.g. the first unnamed Legend is "legend1". An empty Name value
		/// makes Substring throw.
		/// </summary>
		string GenerateIdentifier(Type type, XmlNode node)
		{
			if (node.Attributes["Name"] != null)
			{
				//Creat Identifier based on "Name" property
				string name = node.Attributes["Name"].Value;

				//Remove Bad characters
				name = name.Replace(" ", "_");

				return (name.Substring(0,1).ToLower() + name.Substring(1) + type.Name);
			}
			else
			{
				if (!identifierTable.ContainsKey(type))
				{
					identifierTable.Add(type, 0);
				}

				int count = (int)identifierTable[type]+1;
				identifierTable[type] = count;

				return type.Name.Substring(0, 1).ToLower() + type.Name.Substring(1) + count;
			}
		}

		/// <summary>
		/// Writes the code for one element and then recurses into its children. parentType is the
		/// reflected type of the enclosing element, and parentIdentifier is the expression this
		/// element hangs off.
		/// </summary>
		void GenerateForNode(XmlNode node, Type parentType, string parentIdentifier, StringBuilder code)
		{
			// The children of a Points collection are never emitted while hideDataPoints is set;
			// only the banner is written, once per generator.
			if (parentType == typeof(DataPointCollection) && this.hideDataPoints)
			{
				if (!dataComment){
					code.AppendLine("");
					code.AppendLine("//******************************************************");
					code.AppendLine("//************ Insert Databinding Code Here ************");
					code.AppendLine("//******************************************************");
					dataComment = true;
				}
				return;
			}
			
			//Write Data Member Comments
			if (parentType != null)
			{
				// The section comment is chosen by the parent's full type name; any other parent
				// type writes no comment.
				string parentName = node.ParentNode.Attributes["Name"] != null ? node.ParentNode.Attributes["Name"].Value : "";
				switch (parentType.ToString())
				{
                    case "Dundas.Charting.WinControl.ChartAreaCollection":
						code.AppendLine("");
						code.AppendLine("//Create a new ChartArea and add it to the ChartAreas Collection");
						break;
					case "Dundas.Charting.WinControl.SeriesCollection":
						code.AppendLine("");
						code.AppendLine("//Create a new Series and add it to the Series Collection");
						break;
					case "Dundas.Charting.WinControl.DataPointCollection":
						code.AppendLine("");
						code.AppendLine("//Create a new DataPoint and add it to the Series.Points Collection");
						break;
					case "Dundas.Charting.WinControl.LegendCollection":
						code.AppendLine("");
						code.AppendLine("//Create a new Legend and add it to the Legends Collection");
						break;
					case "Dundas.Charting.WinControl.TitleCollection":
						code.AppendLine("");
						code.AppendLine("//Create a new Title and add it to the Titles Collection");
						break;
                    case "Dundas.Charting.WinControl.ChartArea":
						code.AppendLine("");
						code.AppendLine("//Modify the settings for the ChartArea named \"" + parentName + "\"");
						break;
					case "Dundas.Charting.WinControl.Legend":
						code.AppendLine("");
						code.AppendLine("//Modify the settings for the Legend named \"" + parentName + "\"");
						break;
					case "Dundas.Charting.WinControl.Series":
						code.AppendLine("");
						code.AppendLine("//Modify the settings for the Series named \"" + parentName + "\"");
						break;
					case "Dundas.Charting.WinControl.Title":
						code.AppendLine("");
						code.AppendLine("//Modify the settings for the Title named \"" + parentName + "\"");
						break;
					case "Dundas.Charting.WinControl.DataPoint":
						code.AppendLine("");
						code.AppendLine("//Modify the settings for the DataPoint named \"" + parentName + "\"");
						break;
					default:
						break;
				}
			}
			else
			{
				// Only the root, which has no parent type, gets the generated-code banner.
				code.AppendLine("//*************************************************************************************************************");
				code.AppendLine("//This code was automatically generated using the Dundas Chart Builder tm");
				code.AppendLine("//Note: This code will not always be 100% accurate depending on the version of Dundas Chart that you use.");
				code.AppendLine("//*************************************************************************************************************");
				code.AppendLine("");
				code.AppendLine("//Create a new Chart object and modify the properties at the root level");
			}

			Type type;
			string identifier;
			bool isCollection;
			bool isArray;

			//Check if its the root node
			if (parentType == null)
			{
				// The root is always a Chart bound to the configured identifier. Setting isArray
				// makes it get a declaration below, while the null parent keeps it from getting an
				// Add call.
				type = typeof(Dundas.Charting.WinControl.Chart);
				identifier = this.identifier;
				isCollection = false;
				isArray = true;
			}
			else
			{
				//This is the value for if node is an array
				if (parentType.GetInterface(typeof(System.Collections.ICollection).FullName) != null)
				{
					//Collection was declared within parent type so we get its type from Metadata
					try
					{
						// Inside a collection, the element name is first tried as a type in the
						// parent's namespace, e.g. Series under SeriesCollection. If that yields
						// nothing, the return type of the collection's indexer is used.
						type = parentType.Assembly.GetType(parentType.Namespace + "." + node.Name);
					}
					catch (System.Exception)
					{
						type = null;
					}
					if (type == null)
					{
						type = GetCollectionType(parentType);
					}
					isArray = true;
				}
				else 
				{
					// Under a non-collection parent, the element name must be a public property of
					// the parent, and its declared type is used.
					type = GetElementType(node.Name, parentType);
					isArray = false;
				}

				// A collection, or an element reached through a property, is addressed through the
				// parent, e.g. chartObj.Series or chartArea1.AxisX. Only items inside collections
				// get a variable of their own.
				isCollection = (type.GetInterface(typeof(System.Collections.ICollection).FullName) != null);

				if (isCollection || !isArray)
				{
					identifier = parentIdentifier + "." + node.Name;
				}
				else
				{
					identifier = GenerateIdentifier(type, node);
				}
			}

			// A declaration with new is written only for collection items and for the root;
			// property elements modify objects the parent already owns.
			if ((!isCollection && isArray) || parentType == null)
			{
				string typeName;

				if (fullyQualifyTypes)
				{
					typeName = type.FullName;

					//Temporary hiard-code to get around anomily in WinForms.WebForms classes
					if (platformSupported == Platform.AspNet)
					{
						// For web output the WinControl name is rebuilt in the WebControl
						// namespace, e.g. Dundas.Charting.WebControl.Series.
						typeName = "Dundas.Charting.WebControl." + type.Name;
					}
				}
				else
				{
					typeName = type.Name;
					AddImport(platformSupported == Platform.AspNet && type.Namespace == "Dundas.Charting.WinControl" ? "Dundas.Charting.WebControl" : type.Namespace);
				}
				
				if (isVb)
				{
					//Visual Basic does not allow you to declare an object to a variable in one line so use New shorthand
					code.AppendLine(string.Format("Dim {1} As {0} = New {0}()", typeName, identifier));
				}
				else
				{
					code.AppendLine(string.Format("{0} {1} = new {0}();", typeName, identifier));
				}
			}

			//Generate code for any attributes
			foreach (XmlAttribute attribute in node.Attributes)
			{
				// Each attribute becomes one assignment. An attribute that is not a property of
				// type throws, which stops generation.
				string value = GetPropertyValue(type, attribute.Name, attribute.Value);
				if (isVb)
				{
					code.AppendLine(string.Format("{0}.{1} = {2}", identifier, attribute.Name, value));
				}
				else
				{
					code.AppendLine(string.Format("{0}.{1} = {2};", identifier, attribute.Name, value));
				}
			}

            // The Add call follows the attribute assignments, e.g. chartObj.Series.Add(series1).
            if (isArray && parentType != null)
            {
                if (isVb)
                {
                    code.AppendLine(String.Format("{0}.Add({1})", parentIdentifier, identifier));
                }
                else
                {
                    code.AppendLine(String.Format("{0}.Add({1});", parentIdentifier, identifier));
                }
            }

			//Generate code for child nodes
			foreach (XmlNode child in node.ChildNodes)
			{
				// Children are emitted after the Add call, so nested property elements modify an
				// object that is already in its collection.
				GenerateForNode(child, type, identifier, code);
			}
		}

		/// <summary>
		/// Throws ArgumentException when name is not a public property of parentType.
		/// </summary>
		Type GetElementType(string name, Type parentType)
		{
			PropertyInfo info = parentType.GetProperty(name);
			if (info == null)
			{
				throw new ArgumentException(string.Format("The element '{0}' is not defined in {1}", name, parentType.FullName));
			}
			return info.PropertyType;
		}

		/// <summary>
		/// The element type is taken from the return type of the indexer's getter method.
		/// </summary>
		Type GetCollectionType(Type type)
		{
			//Get "Item" property which is referegr property
			MethodInfo info = type.GetMethod("get_Item");
			if (info == null)
			{
				throw new ArgumentException(string.Format("Couldn't get the collection type for {0}", type.FullName));
			}
			return info.ReturnType;
		}

		/// <summary>
		/// Converts one attribute's text into source code for the declared type of propertyName on
		/// type. It throws for unknown properties, unsupported types and fonts that do not match
		/// the pattern.
		/// </summary>
		string GetPropertyValue(Type type, string propertyName, string value)
		{
			string result = "";
			PropertyInfo info = type.GetProperty(propertyName);
			if (info == null)
			{
				throw new ArgumentException(string.Format("The property '{0}' is not defined in {1}", propertyName, type.FullName));
			}

			Type propertyType = info.PropertyType;
			string propertyTypeName;
			
			if (fullyQualifyTypes)
			{
				propertyTypeName = propertyType.FullName;

				//Temporary hard-coded fix to get around Aspnet/WinForm class issue
				if (platformSupported == Platform.AspNet && propertyType.Namespace == "Dundas.Charting.WinControl")
				{
					propertyTypeName = "Dundas.Charting.WebControl." + propertyType.Name;
				}
			}
			else
			{
				propertyTypeName = propertyType.Name;
				AddImport(platformSupported == Platform.AspNet && propertyType.Namespace == "Dundas.Charting.WinControl" ? "Dundas.Charting.WebControl" : propertyType.Namespace);
			}


			//Check for special type
			if (propertyType.IsEnum)
			{
				// Flag text such as "X, Y" becomes LabelsAutoFitStyle.X |
				// LabelsAutoFitStyle.Y (Or in VB).
				result = propertyTypeName + "." + value.Replace(", ", (isVb ? " Or " : " | ") + propertyTypeName + ".");
			}
			else
			{
				switch (propertyType.FullName)
				{
					case "System.String":
						// In C#, backslashes are doubled so that a path-like value stays the same inside
						// the generated literal.
						result = isVb ? string.Format("\"{0}\"", value.Replace("\"", "\"\"")) : string.Format("\"{0}\"", value.Replace("\\", "\\\\").Replace("\"", "\\\""));
						break;
					case "System.Drawing.Color":
						//If Color is form "Red" it is written as a named color, but if its form "64,32,128,128" it goes through FromArgb.
						Match colorMatch = Regex.Match(value, @"^(\d*,\s*)?\d*,\s*\d*,\s*\d*$");
						if (colorMatch.Success == true)
						{
							result = string.Format("{0}.FromArgb({1})", propertyTypeName, value);
							break;
						}
						result = string.Format("{0}.{1}", propertyTypeName, value);
						break;
					case "System.Drawing.Font":
						// The text "Name, 8.25pt, style=Bold, Italic" gives group 1 "Name", group
						// 2 "8.25", group 4 "pt" and group 6 "Bold, Italic". The optional ",
						// GdiCharSet=n" sets groups 12 and 13, and ", GdiVerticalFont" sets group
						// 14.
						Match match = Regex.Match(value, @"^([A-Za-z ]*), (\d*([.]\d*)?)([A-Za-z]*)(, style=((([A-Za-z]*$)|([A-Za-z]*(, )(?!Gdi))|([A-Za-z]*(?=, Gdi)))*))?(, GdiCharSet=(\d*))?(, GdiVerticalFont)?$");
						if (match.Success)
						{
							string fontName = match.Groups[1].Value;
							string fontSize = match.Groups[2].Value;
							string fontUnit = match.Groups[4].Value;
							// With no style clause the font is Regular.
							string styles = match.Groups[5].Success ? match.Groups[6].Value : "Regular";
							string[] styleTokens = styles.Split(',');
							
							// Either Gdi suffix selects the longer constructor, with the character
							// set defaulting to 1 and the vertical flag false.
							bool isGdiFont = match.Groups[12].Success || match.Groups[14].Success;
							string charSet = match.Groups[12].Success ? match.Groups[13].Value : "1";
							string isVertical = match.Groups[14].Success ? "true" : "false";

							//Generate the FontStyle portion of the constructor
							string styleString = "";
							foreach (string token in styleTokens)
							{
								// Each style token is prefixed with FontStyle and joined with | (Or in VB).
								// The trailing " | " is removed afterwards, so "Bold, Italic"
								// gives FontStyle.Bold | FontStyle. Italic.
								styleString += (fullyQualifyTypes ? "System.Drawing.FontStyle" : "FontStyle") + "." + token + (isVb ? " Or " : " | ");
							}
							styleString = styleString.Substring(0, styleString.Length - (isVb ? " Or " : " | ").Length);

							//Resolve Names
							string graphicsUnit = fullyQualifyTypes ? "System.Drawing.GraphicsUnit" : "GraphicsUnit";

							// The unit suffix is mapped to a GraphicsUnit member; an unrecognized
							// suffix is written into the call as raw text.
							switch (fontUnit)
							{
								case "world":
									fontUnit = graphicsUnit + ".World";
									break;
								case "display":
									fontUnit = graphicsUnit + ".Display";
									break;
								case "px":
									fontUnit = graphicsUnit + ".Pixel";
									break;
								case "pt":
									fontUnit = graphicsUnit + ".Point";
									break;
								case "in":
									fontUnit = graphicsUnit + ".Inch";
									break;
								case "doc":
									fontUnit = graphicsUnit + ".Document";
									break;
								case "mm":
									fontUnit = graphicsUnit + ".Millimeter";
									break;
								default:
									break;
							}
							
							if (isGdiFont)
							{
								// The size gets an F suffix because the Font constructors take a
								// float.
								result = string.Format(isVb ? "New {0}(\"{1}\", {2}F, {3}, {4}, CByte({5}), {6})" : "new {0}(\"{1}\", {2}F, {3}, {4}, (byte){5}, {6})", propertyTypeName, fontName, fontSize, styleString, fontUnit, charSet, isVertical);
							}
							else
							{
								result = string.Format("new {0}(\"{1}\", {2}F, {3}, {4})", propertyTypeName, fontName, fontSize, styleString, fontUnit);
							}
						}
						else
						{
							throw new FormatException(string.Format("Unexpected font format: {0}", value));
						}
						
						break;
					case "System.Drawing.Size":
						// "300, 200" becomes new Size(300, 200).
						result = string.Format("new {0}({1})", propertyTypeName, value);
						break;
					case "System.Int32":
						result = value;
						break;
					case "System.Double":
						// The text "Auto" is written as Double.NaN; other text is used as the
						// number literal.
						if (value == "Auto")
						{
							result = "Double.NaN";
						}
						else
						{
							result = value;
						}
						break;
					case "System.Single":
						result = value + "F";
						break;
					case "System.Boolean":
						if (isVb)
						{
							result = value;
						}
						else
						{
							// C# needs lowercase true and false, while VB accepts the text as
							// stored.
							result = value.ToLower();
						}
						break;
					case "System.Double[]":
						if (isVb)
						{
							// The doubled braces are literal braces in the format string, so "1,
							// 2" gives new double[] {1, 2}.
							result = string.Format("New Double() {{{0}}}", value);
						}
						else
						{
							result = string.Format("new double[] {{{0}}}", value);
						}
						break;
					case "System.Drawing.Color[]":
						if (value.Equals(""))
						{
							//If its empty create a new empty color array
							if (isVb)
							{
								result = string.Format("New System.Drawing.Color() {{{0}}}", value);
							}
							else
							{
								result = string.Format("new System.Drawing.Color[] {{{0}}}", value);
							}
						}
						else
						{
							//Set the color array from bracent seperates string
							StringBuilder builder = new StringBuilder();
							if (isVb)
							{
								builder.Append("New System.Drawing.Color() {");
							}
							else
							{
								builder.Append("new System.Drawing.Color[] {");
							}

							// Entries are separated by ';'. An entry with commas becomes FromArgb
							// and any other entry becomes FromName, so "Red; 64, 64, 128" gives
							// {System.Drawing.Color.FromName("Red"),System.Drawing.Color.FromArgb(64,
							// 64, 128)}.
							string[] colors = value.Split(';');
							for (int i = 0; i < colors.Length; i++)
							{
								string color = colors[i].Trim();
								if (i != 0)
								{
									builder.Append(",");
								}
								//If Color contains ',' then its of form "64, 64, 128" else its of "FromName"
								if (color.Contains(","))
								{
									builder.Append("System.Drawing.Color.FromArgb(" + color + ")");
								}
								else
								{
									builder.Append("System.Drawing.Color.FromName(\"" + color + "\")");
								}
							}
							builder.Append("}");
							result = builder.ToString();
						}
						break;
					default:
						// Any other property type throws, which stops generation of the whole
						// document.
						throw new ArgumentException(string.Format("Don't know how to handle property of type {0}", propertyType.FullName));
				}
			}

			return result;
		}

		/// <summary>
		/// Adds each namespace only once, keeping the using block free of duplicates.
		/// </summary>
		void AddImport(string import)
		{
			if (!importsList.Contains(import))
			{
				importsList.Add(import);
			}
		}
	}
}
