namespace Siemens.Elsavel.Operate.Services {
  internal class XmlVariableListBuilder {

    // **************************************************************
    // ********* Internal methods ***********************************
    // **************************************************************

    /// <summary>
    /// Convenient method which produces the xml variable list document
    /// from a given array of VarListMetadata structures
    /// </summary>
    /// <param name="varList">Array of VarListMetadata</param>
    /// <param name="ncuArea">NCU area to be used</param>
    /// <param name="acxType">ACX type to be used</param>
    /// <param name="areaIndex">The node index of the drive </param>
    /// <returns>XML variable list document</returns>
    internal string MakeXmlVariableList(TelriVio.VarListMetadata[] varList, NCU_AREA ncuArea, ACX_TYPE acxType, int areaIndex) {

      // StepIn and StepOut bracket the method; an exception in between skips StepOut.
      Logging.StepIn(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeXmlVariableList()");

      string version = "1.0";

      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      // build the root node <variableList>
      System.Xml.XmlNode rootNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "variableList", "");

      // ... and add version attribute to the root node
      System.Xml.XmlAttribute attr = doc.CreateAttribute("version");
      attr.Value = version;
      rootNode.Attributes.Append(attr);

      // With an empty varList the result is only the root element with its version attribute, with
      // no area or acxType node.
      if (varList.Length > 0) {
        // build the <area> node
        System.Xml.XmlNode areaNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "area", "");
        // ... and add the value attribute with the NCU area value
        int integerValue = (int)ncuArea;
        attr = doc.CreateAttribute("value");
        attr.Value = integerValue.ToString();
        areaNode.Attributes.Append(attr);
        // ... and add the name attribute with the NCU area name
        attr = doc.CreateAttribute("name");
        // The name attribute is the enum member name; a value with no defined member gives the
        // number as text, so value and name then match.
        attr.Value = ((NCU_AREA)integerValue).ToString();
        areaNode.Attributes.Append(attr);
        // ... and add the areaIndex attribute with node index of the drive
        attr = doc.CreateAttribute("areaIndex");
        attr.Value = areaIndex.ToString();
        areaNode.Attributes.Append(attr);

        // build the <acxType> node
        System.Xml.XmlNode acxTypeNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "acxType", "");
        // ... and add the value attribute with the  value
        integerValue = (int)acxType;
        attr = doc.CreateAttribute("value");
        attr.Value = integerValue.ToString();
        acxTypeNode.Attributes.Append(attr);
        // ... and add the name attribute with the acx type name
        attr = doc.CreateAttribute("name");
        attr.Value = ((ACX_TYPE)integerValue).ToString();
        acxTypeNode.Attributes.Append(attr);
        // build the <parameter> node
        for (int i = 0; i < varList.Length; i++) {
          System.Xml.XmlNode paraNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "parameter", "");
          // ... and add the id attribute
          attr = doc.CreateAttribute("id");
          attr.Value = varList[i].m_lSymbId.ToString();
          paraNode.Attributes.Append(attr);
          // ... and add the name attribute
          attr = doc.CreateAttribute("name");
          attr.Value = varList[i].m_pName;
          paraNode.Attributes.Append(attr);
          // ... and add the path attribute
          attr = doc.CreateAttribute("path");
          attr.Value = varList[i].m_sLinkItem;
          paraNode.Attributes.Append(attr);

          // build the <type> node
          System.Xml.XmlNode typeNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "type", "");
          // ... and add the value attribute
          attr = doc.CreateAttribute("value");
          attr.Value = varList[i].m_DataType.ToString();
          typeNode.Attributes.Append(attr);
          // ... and add the name attribute
          attr = doc.CreateAttribute("name");
          // The raw number goes into value and the enum name into name, so a reader can use either
          // form.
          Acx_DataType dataType = (Acx_DataType)varList[i].m_DataType;
          attr.Value = dataType.ToString();
          typeNode.Attributes.Append(attr);
          // ... and add the stringLen attribute
          if(varList[i].m_StringLen > 0) {
            attr = doc.CreateAttribute("stringLen");
            attr.Value = varList[i].m_StringLen.ToString();
            typeNode.Attributes.Append(attr);
          }
          // ... and add the isReadOnly parameter
          attr = doc.CreateAttribute("isReadOnly");
          // bool.ToString gives "True" or "False" with capital letters, not the XML schema form
          // "true" or "false".
          attr.Value = varList[i].m_bReadOnly.ToString();
          typeNode.Attributes.Append(attr);
          // ... and add the isEnum parameter
          attr = doc.CreateAttribute("isEnum");
          attr.Value = varList[i].m_bIsEnum.ToString();
          typeNode.Attributes.Append(attr);
          // ... and add the writeAccess parameter
          attr = doc.CreateAttribute("writeAccess");
          attr.Value = varList[i].m_lWriteAccess.ToString();
          typeNode.Attributes.Append(attr);
          // A value of -1 or below means the digit count is not set and decimalPlaces is left out;
          // 0 is still written.
          if(varList[i].m_lNumFloatDigits > -1) {
            // ... and add the decimalPlaces attribute
            attr = doc.CreateAttribute("decimalPlaces");
            attr.Value = varList[i].m_lNumFloatDigits.ToString();
            typeNode.Attributes.Append(attr);
          }
          // ... and add the displayTypeValue attribute
          attr = doc.CreateAttribute("displayTypeValue");
          attr.Value = varList[i].m_DisplayType.ToString();
          typeNode.Attributes.Append(attr);
          // ... and add the displayTypeName attribute
          attr = doc.CreateAttribute("displayTypeName");
          Acx_DisplayType dispType = (Acx_DisplayType)varList[i].m_DisplayType;
          attr.Value = dispType.ToString();
          typeNode.Attributes.Append(attr);
          paraNode.AppendChild(typeNode);

          // build the <nckRefreshCondition> node
          System.Xml.XmlNode nckRefNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "nckRefreshCondition", "");
          // ... and add the value attribute
          attr = doc.CreateAttribute("value");
          attr.Value = varList[i].m_lNckRefreshCondition.ToString();
          nckRefNode.Attributes.Append(attr);
          // ... and add the name attribute
          attr = doc.CreateAttribute("name");
          Acx_Refresh refresh = (Acx_Refresh)varList[i].m_lNckRefreshCondition;
          attr.Value = refresh.ToString();
          nckRefNode.Attributes.Append(attr);
          paraNode.AppendChild(nckRefNode);

          // build the <array> node
          if(varList[i].m_lArrayLen > 0) {
            System.Xml.XmlNode arrayNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "array", "");
            // ... and add the length attribute
            attr = doc.CreateAttribute("length");
            attr.Value = varList[i].m_lArrayLen.ToString();
            arrayNode.Attributes.Append(attr);
            paraNode.AppendChild(arrayNode);
          }

          // build the <limits> node
          if(varList[i].m_lLimitType != (uint)Acx_Limit_Type.ACX_LIMIT_NONE) {
            System.Xml.XmlNode limitNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "limits", "");
            if (varList[i].m_lLimitType == (uint)Acx_Limit_Type.ACX_LIMIT_MIN ||
                varList[i].m_lLimitType == (uint)Acx_Limit_Type.ACX_LIMIT_MIN_MAX) {
              // ... and add the lower attribute
              attr = doc.CreateAttribute("lower");
              // Limits are written with the current culture, so a German locale gives "0,5" rather
              // than "0.5"; readers of this XML must parse with the same culture.
              attr.Value = varList[i].m_dLowerLimit.ToString();
              limitNode.Attributes.Append(attr);
            }
            if (varList[i].m_lLimitType == (uint)Acx_Limit_Type.ACX_LIMIT_MIN_MAX ||
                varList[i].m_lLimitType == (uint)Acx_Limit_Type.ACX_LIMIT_MAX) {
              // ... and add the upper attribute
              attr = doc.CreateAttribute("upper");
              // ACX_LIMIT_MIN_MAX passes both checks and gets lower and upper; ACX_LIMIT_MIN gives
              // only lower, ACX_LIMIT_MAX only upper. Any other limit type besides NONE yields an
              // empty limits element.
              attr.Value = varList[i].m_dUpperLimit.ToString();
              limitNode.Attributes.Append(attr);
            }
            paraNode.AppendChild(limitNode);
          }

          // build the <text> node
          string textValue = varList[i].m_sParamDescr;
          // An empty description omits the text node; the Length call needs m_sParamDescr to be
          // non-null.
          if(textValue.Length > 0) {
            System.Xml.XmlNode textNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "text", "");
            textNode.InnerText = textValue;
            paraNode.AppendChild(textNode);
          }

          // build the <unitText> node
          textValue = varList[i].m_sParamUnitDescr;
          // An empty unit text omits the unitText node; m_sParamUnitDescr must also be non-null.
          if(textValue.Length > 0) {
            System.Xml.XmlNode textNode = doc.CreateNode(System.Xml.XmlNodeType.Element, "unitText", "");
            textNode.InnerText = textValue;
            paraNode.AppendChild(textNode);
          }

          // Parameters are appended in the order of varList, so the XML keeps the caller's order
          // and repeats any duplicate entries.
          acxTypeNode.AppendChild(paraNode);
        }
        areaNode.AppendChild(acxTypeNode);
        rootNode.AppendChild(areaNode);
      }

      // finaly add the rootnode to the retval
      string xmlString = "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
      // The root node is never attached to doc, so only its OuterXml is emitted; the declaration
      // is prepended by hand and claims utf-8 regardless of how the caller later encodes the
      // string.
      xmlString += rootNode.OuterXml;

      Logging.StepOut(SvcEnum.DrivesSvc, "XmlTopologyBuilder.MakeXmlVariableList()");

      return xmlString;
    }
  }
}
