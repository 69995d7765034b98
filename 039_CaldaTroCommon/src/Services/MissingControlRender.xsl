<?xml version="1.0" encoding="utf-8"?>
<!-- Render of a control whose definition is missing: a box of the control's size naming its type. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:gxca="urn:GXControlAdap">
  <xsl:output method="html" omit-xml-declaration="yes" />
  <xsl:template match="/GxControl">
    <div style="border: 1px dashed gray; width: {gxca:GetPropValue('Width')}px; height: {gxca:GetPropValue('Height')}px">
      <xsl:value-of select="@type" />
    </div>
  </xsl:template>
</xsl:stylesheet>
