<?xml version="1.0" encoding="utf-8"?>
<!-- The wizard's report of the selected item (GXReport): the item's XML as the engine writes it, each element
     with its attributes and text, nested as in the file. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" />
  <xsl:template match="/">
    <html>
      <body>
        <xsl:apply-templates select="*" />
      </body>
    </html>
  </xsl:template>
  <xsl:template match="*">
    <div style="margin-left: 12px">
      <b><xsl:value-of select="name()" /></b>
      <xsl:for-each select="@*">
        <xsl:text> </xsl:text><xsl:value-of select="name()" />="<xsl:value-of select="." />"
      </xsl:for-each>
      <xsl:if test="not(*) and normalize-space(.) != ''">: <xsl:value-of select="." /></xsl:if>
      <xsl:apply-templates select="*" />
    </div>
  </xsl:template>
</xsl:stylesheet>
