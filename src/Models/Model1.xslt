<?xml version="1.0" encoding="utf-8"?>
<!-- Builds the store schema (SSDL) and the mapping (MSL) from Model1.csdl at build time: every
     entity type has a table of its own name whose columns have the names of its properties. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform" xmlns:c="http://schemas.microsoft.com/ado/2009/11/edm" exclude-result-prefixes="c">
  <xsl:output method="xml" indent="yes" />
  <xsl:param name="part" />
  <xsl:template match="/c:Schema">
    <xsl:choose>
      <xsl:when test="$part = 'ssdl'">
        <Schema Namespace="Database1Model.Store" Alias="Self" Provider="Mono.Data.Sqlite" ProviderManifestToken="sqlite" xmlns="http://schemas.microsoft.com/ado/2009/11/edm/ssdl">
          <EntityContainer Name="Database1ModelStoreContainer">
            <xsl:for-each select="c:EntityType">
              <EntitySet Name="{@Name}" EntityType="Self.{@Name}" />
            </xsl:for-each>
          </EntityContainer>
          <xsl:for-each select="c:EntityType">
            <EntityType Name="{@Name}">
              <Key><PropertyRef Name="Id" /></Key>
              <xsl:for-each select="c:Property">
                <Property Name="{@Name}">
                  <xsl:attribute name="Type">
                    <xsl:choose>
                      <xsl:when test="@Type = 'Int32'">int</xsl:when>
                      <xsl:when test="@Type = 'DateTime'">datetime</xsl:when>
                      <xsl:when test="@Type = 'Binary'">blob</xsl:when>
                      <xsl:otherwise>text</xsl:otherwise>
                    </xsl:choose>
                  </xsl:attribute>
                  <xsl:copy-of select="@Nullable" />
                  <xsl:if test="@Name = 'Id'"><xsl:attribute name="StoreGeneratedPattern">Identity</xsl:attribute></xsl:if>
                </Property>
              </xsl:for-each>
            </EntityType>
          </xsl:for-each>
        </Schema>
      </xsl:when>
      <xsl:otherwise>
        <Mapping Space="C-S" xmlns="http://schemas.microsoft.com/ado/2009/11/mapping/cs">
          <EntityContainerMapping StorageEntityContainer="Database1ModelStoreContainer" CdmEntityContainer="Database1Entities">
            <xsl:for-each select="c:EntityContainer/c:EntitySet">
              <xsl:variable name="type" select="substring-after(@EntityType, 'Self.')" />
              <EntitySetMapping Name="{@Name}">
                <EntityTypeMapping TypeName="Database1Model.{$type}">
                  <MappingFragment StoreEntitySet="{$type}">
                    <xsl:for-each select="../../c:EntityType[@Name = $type]/c:Property">
                      <ScalarProperty Name="{@Name}" ColumnName="{@Name}" />
                    </xsl:for-each>
                  </MappingFragment>
                </EntityTypeMapping>
              </EntitySetMapping>
            </xsl:for-each>
          </EntityContainerMapping>
        </Mapping>
      </xsl:otherwise>
    </xsl:choose>
  </xsl:template>
</xsl:stylesheet>
