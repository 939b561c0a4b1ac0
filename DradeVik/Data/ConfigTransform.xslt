<?xml version="1.0" encoding="utf-8"?>
<!-- Shows a meter configuration file (.dcf, .dcg) as HTML (File > Open > Meter Configuration): every element of the file with its value, nested elements as nested tables. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />
  <xsl:template match="/">
    <html>
      <head><title>DTS305 Configuration</title></head>
      <body>
        <h2>DTS305 Configuration</h2>
        <table border="1" cellpadding="2" cellspacing="0">
          <xsl:apply-templates select="*" />
        </table>
      </body>
    </html>
  </xsl:template>
  <xsl:template match="*[*]">
    <tr>
      <td colspan="2">
        <b><xsl:value-of select="name()" /></b>
        <table border="1" cellpadding="2" cellspacing="0">
          <xsl:for-each select="@*">
            <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /></td></tr>
          </xsl:for-each>
          <xsl:apply-templates select="*" />
        </table>
      </td>
    </tr>
  </xsl:template>
  <xsl:template match="*">
    <tr><td><xsl:value-of select="name()" /></td><td><xsl:value-of select="." /><xsl:for-each select="@*"><xsl:text> </xsl:text><xsl:value-of select="name()" />=<xsl:value-of select="." /></xsl:for-each></td></tr>
  </xsl:template>
</xsl:stylesheet>
