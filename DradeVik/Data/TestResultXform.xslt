<?xml version="1.0" encoding="utf-8"?>
<!-- Shows a test result file (Test > Open > Result) as HTML: each test procedure, its tests (step,
     quantity, expected value, pass percentage) and their results. The logo is written beside the
     page by the program. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" indent="yes" />
  <xsl:template match="/">
    <html>
      <head><title>DTS305 Test Result</title></head>
      <body>
        <img src="LanbelorLogo.jpg" />
        <xsl:for-each select="//TestProc">
          <h2>Test Procedure <xsl:value-of select="TestProcName" /> (<xsl:value-of select="TestProcFileName" />)</h2>
          <table border="1" cellpadding="2" cellspacing="0">
            <tr><th>Step</th><th>Quantity</th><th>Expected</th><th>Pass %</th><th>Time</th><th>Sample</th><th>Absolute Error</th><th>Relative Error %</th><th>Pass</th></tr>
            <xsl:for-each select="Test">
              <xsl:variable name="test" select="." />
              <xsl:for-each select="Result">
                <tr>
                  <td><xsl:value-of select="$test/StepNo" /></td>
                  <td><xsl:value-of select="$test/TagID" /></td>
                  <td><xsl:value-of select="ExpectedValue" /></td>
                  <td><xsl:value-of select="$test/PassPct" /></td>
                  <td><xsl:value-of select="TimeStamp" /></td>
                  <td><xsl:value-of select="Sample" /></td>
                  <td><xsl:value-of select="AbsoluteError" /></td>
                  <td><xsl:value-of select="RelativeError" /></td>
                  <td><xsl:value-of select="Pass" /></td>
                </tr>
              </xsl:for-each>
              <xsl:if test="not(Result)">
                <tr>
                  <td><xsl:value-of select="StepNo" /></td>
                  <td><xsl:value-of select="TagID" /></td>
                  <td><xsl:value-of select="ExpectedValue" /></td>
                  <td><xsl:value-of select="PassPct" /></td>
                  <td colspan="5">not run</td>
                </tr>
              </xsl:if>
            </xsl:for-each>
          </table>
        </xsl:for-each>
      </body>
    </html>
  </xsl:template>
</xsl:stylesheet>
