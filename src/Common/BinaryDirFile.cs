/*
 * Recreates a data file from a copy held in this class as text when no file exists at the given
 * path, and leaves any existing file untouched. The embedded text has the layout of a serialized
 * ADO.NET DataSet. An inline XML schema defines a Descriptors table keyed by ModuleId and a
 * Dependencies table keyed by its two module columns, with DependentModule linked back to
 * Descriptors. A diffgram then holds Descriptors rows and no Dependencies rows. The static
 * constructor builds Annotation once, before Restore can first run, and Restore passes that text
 * to the exception it raises when creating or writing the file fails.
 */
using System;
using System.IO;
using System.Text;

namespace Agilent.B1500.Renovation
{
	/// <summary>
	/// Helper routine for visibility of binary directory file.
	/// </summary>
	public class BinaryDirFile
	{
		/// <summary>
		/// Serialization functionality management data file document.
		/// </summary>
		private const string document = @"<?xml version=""1.0"" encoding=""utf-8""?>
<BinaryDirectory xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"">
  <ModuleDataset>
    <xs:schema id=""ModuleDataset"" targetNamespace=""http://Agilent.com/sta/ModuleDataset.xsd"" xmlns:mstns=""http://Agilent.com/sta/ModuleDataset.xsd"" xmlns=""http://Agilent.com/sta/ModuleDataset.xsd"" xmlns:xs=""http://www.w3.org/2001/XMLSchema"" xmlns:msdata=""urn:schemas-microsoft-com:xml-msdata"" attributeFormDefault=""qualified"" elementFormDefault=""qualified"">
      <xs:element name=""ModuleDataset"" msdata:IsDataSet=""true"">
        <xs:complexType>
          <xs:choice maxOccurs=""unbounded"">
            <xs:element name=""Descriptors"">
              <xs:complexType>
                <xs:sequence>
                  <xs:element name=""ModuleId"" type=""xs:string"" default=""00000000-0000-0000-0000-000000000000"" />
                  <xs:element name=""ModuleType"" type=""xs:int"" default=""0"" />
                  <xs:element name=""CategoryType"" type=""xs:int"" default=""0"" />
                  <xs:element name=""FilePath"" type=""xs:string"" default="""" />
                  <xs:element name=""FileName"" type=""xs:string"" default="""" />
                  <xs:element name=""RelationId"" type=""xs:string"" default=""00000000-0000-0000-0000-000000000000"" />
                  <xs:element name=""OriginalId"" type=""xs:string"" default=""00000000-0000-0000-0000-000000000000"" />
                  <xs:element name=""Properties"" type=""xs:int"" default=""0"" />
                </xs:sequence>
              </xs:complexType>
            </xs:element>
            <xs:element name=""Dependencies"">
              <xs:complexType>
                <xs:sequence>
                  <xs:element name=""DependentModule"" type=""xs:string"" default=""00000000-0000-0000-0000-000000000000"" />
                  <xs:element name=""DependedModule"" type=""xs:string"" default=""00000000-0000-0000-0000-000000000000"" />
                </xs:sequence>
              </xs:complexType>
            </xs:element>
          </xs:choice>
        </xs:complexType>
        <xs:unique name=""Constraint1"" msdata:PrimaryKey=""true"">
          <xs:selector xpath="".//mstns:Descriptors"" />
          <xs:field xpath=""mstns:ModuleId"" />
        </xs:unique>
        <xs:unique name=""Dependencies_Constraint1"" msdata:ConstraintName=""Constraint1"" msdata:PrimaryKey=""true"">
          <xs:selector xpath="".//mstns:Dependencies"" />
          <xs:field xpath=""mstns:DependentModule"" />
          <xs:field xpath=""mstns:DependedModule"" />
        </xs:unique>
        <xs:keyref name=""DescriptorsDependencies"" refer=""Constraint1"" msdata:AcceptRejectRule=""Cascade"">
          <xs:selector xpath="".//mstns:Dependencies"" />
          <xs:field xpath=""mstns:DependentModule"" />
        </xs:keyref>
      </xs:element>
    </xs:schema>
    <diffgr:diffgram xmlns:msdata=""urn:schemas-microsoft-com:xml-msdata"" xmlns:diffgr=""urn:schemas-microsoft-com:xml-diffgram-v1"">
      <ModuleDataset xmlns=""http://Agilent.com/sta/ModuleDataset.xsd"">
        <Descriptors diffgr:id=""Descriptors1"" msdata:rowOrder=""0"">
          <ModuleId>60a1b79b-434a-4571-a8f5-a161b70868f6</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>137280772</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Analysis.Methods.dll</FileName>
          <RelationId>60a1b79b-434a-4571-a8f5-a161b70868f6</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors2"" msdata:rowOrder=""1"">
          <ModuleId>250d26eb-e1ae-4c87-b3d5-66b069963fea</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>137280772</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Analysis.Methods.dll</FileName>
          <RelationId>250d26eb-e1ae-4c87-b3d5-66b069963fea</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors3"" msdata:rowOrder=""2"">
          <ModuleId>0b80454e-aade-43d1-9e1b-bdbe8a436e91</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>137280772</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Analysis.Methods.dll</FileName>
          <RelationId>0b80454e-aade-43d1-9e1b-bdbe8a436e91</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors4"" msdata:rowOrder=""3"">
          <ModuleId>59f76c5a-206c-4f11-a767-cd977fdb4565</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>137280772</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Analysis.Methods.dll</FileName>
          <RelationId>59f76c5a-206c-4f11-a767-cd977fdb4565</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors5"" msdata:rowOrder=""4"">
          <ModuleId>37e784a1-b8a1-4414-8402-f5cd22d713a7</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>137280772</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Analysis.Methods.dll</FileName>
          <RelationId>37e784a1-b8a1-4414-8402-f5cd22d713a7</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors6"" msdata:rowOrder=""5"">
          <ModuleId>89b3b61d-0ae8-49e7-9a57-c6888eee9611</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>137280772</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Analysis.Methods.dll</FileName>
          <RelationId>89b3b61d-0ae8-49e7-9a57-c6888eee9611</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors7"" msdata:rowOrder=""6"">
          <ModuleId>8fa49b03-423c-4704-b7cc-3ab55b01e321</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1304034543</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.CommandInterface.dll</FileName>
          <RelationId>8fa49b03-423c-4704-b7cc-3ab55b01e321</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors8"" msdata:rowOrder=""7"">
          <ModuleId>8bdbfa59-bdf9-4041-985f-77100616255e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1262540491</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.DialogboxInterface.dll</FileName>
          <RelationId>8bdbfa59-bdf9-4041-985f-77100616255e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors9"" msdata:rowOrder=""8"">
          <ModuleId>90bf125a-caf6-4454-a9ce-084df9d017eb</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1074815220</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.GpibInterface.dll</FileName>
          <RelationId>90bf125a-caf6-4454-a9ce-084df9d017eb</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors10"" msdata:rowOrder=""9"">
          <ModuleId>a6f03085-38b6-4306-a08e-fd07d82611f5</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1262307344</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Configuration.dll</FileName>
          <RelationId>a6f03085-38b6-4306-a08e-fd07d82611f5</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors11"" msdata:rowOrder=""10"">
          <ModuleId>48b71a99-499d-4240-8952-0d6673c9f480</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1115905300</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Models.AgB1500A.Functions.dll</FileName>
          <RelationId>48b71a99-499d-4240-8952-0d6673c9f480</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors12"" msdata:rowOrder=""11"">
          <ModuleId>9bb2f78e-6c66-45ee-9fcd-37cb6144be72</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1115905300</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Models.AgB1500A.Functions.dll</FileName>
          <RelationId>9bb2f78e-6c66-45ee-9fcd-37cb6144be72</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors13"" msdata:rowOrder=""12"">
          <ModuleId>40931d0a-d49c-455b-af25-fc33ce76764b</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1115905300</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Models.AgB1500A.Functions.dll</FileName>
          <RelationId>40931d0a-d49c-455b-af25-fc33ce76764b</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors14"" msdata:rowOrder=""13"">
          <ModuleId>2d951775-2e2b-4987-8da0-1e1460a2f6c1</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1115905300</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Models.AgB1500A.Functions.dll</FileName>
          <RelationId>2d951775-2e2b-4987-8da0-1e1460a2f6c1</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors15"" msdata:rowOrder=""14"">
          <ModuleId>d8f14743-0943-45a4-809d-e3550ce8b64e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1115905300</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Models.AgB1500A.Functions.dll</FileName>
          <RelationId>d8f14743-0943-45a4-809d-e3550ce8b64e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors16"" msdata:rowOrder=""15"">
          <ModuleId>1db34261-23be-444e-a7ba-b6a461da25fb</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1115905300</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Instrumentation.Models.AgB1500A.Functions.dll</FileName>
          <RelationId>1db34261-23be-444e-a7ba-b6a461da25fb</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors17"" msdata:rowOrder=""16"">
          <ModuleId>5900ec4d-436b-4b1f-aac6-c9f4f62d7d4a</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>5900ec4d-436b-4b1f-aac6-c9f4f62d7d4a</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors18"" msdata:rowOrder=""17"">
          <ModuleId>85648011-3118-4e93-922a-3eaf842fbd8b</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>85648011-3118-4e93-922a-3eaf842fbd8b</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors19"" msdata:rowOrder=""18"">
          <ModuleId>a2911797-5acf-490f-a1bf-e9c7a64b9c78</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>a2911797-5acf-490f-a1bf-e9c7a64b9c78</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors20"" msdata:rowOrder=""19"">
          <ModuleId>a6cd7cb6-e8ca-4d6b-a180-0f758b1475d5</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>a6cd7cb6-e8ca-4d6b-a180-0f758b1475d5</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors21"" msdata:rowOrder=""20"">
          <ModuleId>acfebd29-c47f-4c72-9fb3-c1088625dc51</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>acfebd29-c47f-4c72-9fb3-c1088625dc51</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors22"" msdata:rowOrder=""21"">
          <ModuleId>de34d229-fdab-4278-a940-57483156ac8e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>de34d229-fdab-4278-a940-57483156ac8e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors23"" msdata:rowOrder=""22"">
          <ModuleId>b9391f1c-307c-4d4b-b8dd-26327a2948fb</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-2094362840</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Library.dll</FileName>
          <RelationId>b9391f1c-307c-4d4b-b8dd-26327a2948fb</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors24"" msdata:rowOrder=""23"">
          <ModuleId>73e9c573-eb5c-4bdf-ae4f-289586589543</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1297884776</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Scripting.Program.dll</FileName>
          <RelationId>73e9c573-eb5c-4bdf-ae4f-289586589543</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors25"" msdata:rowOrder=""24"">
          <ModuleId>32097b62-613f-422e-801f-362ea8721565</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-1595576964</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Bench.dll</FileName>
          <RelationId>32097b62-613f-422e-801f-362ea8721565</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors26"" msdata:rowOrder=""25"">
          <ModuleId>92c71cbf-ff12-4cd8-a52c-3d1febc6b208</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>92c71cbf-ff12-4cd8-a52c-3d1febc6b208</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors27"" msdata:rowOrder=""26"">
          <ModuleId>e2f9436b-e8c7-4298-95d7-b65ebaa6143e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>e2f9436b-e8c7-4298-95d7-b65ebaa6143e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors28"" msdata:rowOrder=""27"">
          <ModuleId>16711c82-e9bc-4d25-ad6d-af3f3bf50442</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>16711c82-e9bc-4d25-ad6d-af3f3bf50442</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors29"" msdata:rowOrder=""28"">
          <ModuleId>e51dc60d-9873-4a01-8780-5282d54345b4</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>e51dc60d-9873-4a01-8780-5282d54345b4</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors30"" msdata:rowOrder=""29"">
          <ModuleId>76e4f743-5537-4301-9ec3-1a8f8592627e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>76e4f743-5537-4301-9ec3-1a8f8592627e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors31"" msdata:rowOrder=""30"">
          <ModuleId>9ade8548-b1d3-4b25-9e46-6bcbd726be00</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>9ade8548-b1d3-4b25-9e46-6bcbd726be00</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors32"" msdata:rowOrder=""31"">
          <ModuleId>6f0651e8-774d-48aa-af22-547e2a79ef7d</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>1861276656</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.ApplicationTest.dll</FileName>
          <RelationId>6f0651e8-774d-48aa-af22-547e2a79ef7d</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors33"" msdata:rowOrder=""32"">
          <ModuleId>d1329479-63c3-420e-8377-0ef79dd98315</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>d1329479-63c3-420e-8377-0ef79dd98315</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors34"" msdata:rowOrder=""33"">
          <ModuleId>75ec200f-d282-4430-ae64-596fe4d7b748</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>75ec200f-d282-4430-ae64-596fe4d7b748</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors35"" msdata:rowOrder=""34"">
          <ModuleId>c4f96940-745a-4ca7-bd24-af75ef14db7e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>c4f96940-745a-4ca7-bd24-af75ef14db7e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors36"" msdata:rowOrder=""35"">
          <ModuleId>96faa911-3b02-441c-a1f9-3e7ca18700d4</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>96faa911-3b02-441c-a1f9-3e7ca18700d4</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors37"" msdata:rowOrder=""36"">
          <ModuleId>9e49bbd3-1052-4959-9f70-82f13a83941c</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>9e49bbd3-1052-4959-9f70-82f13a83941c</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors38"" msdata:rowOrder=""37"">
          <ModuleId>b03b9e54-d53f-490d-98c7-b6477f5ecfd5</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>b03b9e54-d53f-490d-98c7-b6477f5ecfd5</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors39"" msdata:rowOrder=""38"">
          <ModuleId>1dcf9764-7685-49f9-8f6e-ed53460ed7d9</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>1dcf9764-7685-49f9-8f6e-ed53460ed7d9</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors40"" msdata:rowOrder=""39"">
          <ModuleId>4d5ad63b-a44a-42a4-b5a3-fe58daf5cc12</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>4d5ad63b-a44a-42a4-b5a3-fe58daf5cc12</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors41"" msdata:rowOrder=""40"">
          <ModuleId>09a74e54-1809-4e44-924d-cb66a0d161ec</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>09a74e54-1809-4e44-924d-cb66a0d161ec</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors42"" msdata:rowOrder=""41"">
          <ModuleId>46bf4b20-402e-4859-96af-383c62165810</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>46bf4b20-402e-4859-96af-383c62165810</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors43"" msdata:rowOrder=""42"">
          <ModuleId>fb94836c-7fe0-479e-becd-444ca26349c3</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>fb94836c-7fe0-479e-becd-444ca26349c3</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors44"" msdata:rowOrder=""43"">
          <ModuleId>ce138b16-45c6-4cfa-97f2-fca59835edab</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>ce138b16-45c6-4cfa-97f2-fca59835edab</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors45"" msdata:rowOrder=""44"">
          <ModuleId>2be5086d-6405-4067-9009-712c781d93f5</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>2be5086d-6405-4067-9009-712c781d93f5</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors46"" msdata:rowOrder=""45"">
          <ModuleId>005b5f9f-524d-49b9-896d-c8f1e3e6e90c</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>005b5f9f-524d-49b9-896d-c8f1e3e6e90c</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors47"" msdata:rowOrder=""46"">
          <ModuleId>ace28594-718a-49cb-baad-752b7162afcb</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>2137613970</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.dll</FileName>
          <RelationId>ace28594-718a-49cb-baad-752b7162afcb</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors48"" msdata:rowOrder=""47"">
          <ModuleId>f913a40d-15de-4751-9cbf-8f4775524fed</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>f913a40d-15de-4751-9cbf-8f4775524fed</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors49"" msdata:rowOrder=""48"">
          <ModuleId>730e2e49-25c1-4bd1-bca5-f8c0a7cb662e</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>730e2e49-25c1-4bd1-bca5-f8c0a7cb662e</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors50"" msdata:rowOrder=""49"">
          <ModuleId>b19ce651-b8a2-443d-bdd1-4a22aedccd6d</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>b19ce651-b8a2-443d-bdd1-4a22aedccd6d</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors51"" msdata:rowOrder=""50"">
          <ModuleId>c5694829-d78f-45ea-b692-6262f7ef9877</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>c5694829-d78f-45ea-b692-6262f7ef9877</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors52"" msdata:rowOrder=""51"">
          <ModuleId>d550a2b5-780a-41d9-aeaf-44871d65f3df</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>d550a2b5-780a-41d9-aeaf-44871d65f3df</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors53"" msdata:rowOrder=""52"">
          <ModuleId>039083e6-5ff4-45fe-b260-23d2cf7f0793</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>039083e6-5ff4-45fe-b260-23d2cf7f0793</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors54"" msdata:rowOrder=""53"">
          <ModuleId>86820ba4-95da-4abc-8165-f2143a114438</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>86820ba4-95da-4abc-8165-f2143a114438</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors55"" msdata:rowOrder=""54"">
          <ModuleId>e0c6ef5c-463f-4aac-b74f-e029264bf78d</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>e0c6ef5c-463f-4aac-b74f-e029264bf78d</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors56"" msdata:rowOrder=""55"">
          <ModuleId>781132c0-aa7c-437b-9825-455da43d4da3</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>781132c0-aa7c-437b-9825-455da43d4da3</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors57"" msdata:rowOrder=""56"">
          <ModuleId>b86a615e-6342-4f0c-a885-7ddca347b7ad</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>b86a615e-6342-4f0c-a885-7ddca347b7ad</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors58"" msdata:rowOrder=""57"">
          <ModuleId>b436ee48-9c15-4aa8-b6d8-252e2da5709a</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>b436ee48-9c15-4aa8-b6d8-252e2da5709a</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors59"" msdata:rowOrder=""58"">
          <ModuleId>a0e06c41-91e6-4b53-a7c8-3bac710266dc</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>a0e06c41-91e6-4b53-a7c8-3bac710266dc</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors60"" msdata:rowOrder=""59"">
          <ModuleId>6f305c64-806b-40eb-9159-8fa59ba922a5</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>6f305c64-806b-40eb-9159-8fa59ba922a5</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors61"" msdata:rowOrder=""60"">
          <ModuleId>a8e4d5b3-0ae2-4244-afbd-b3a214b16537</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>a8e4d5b3-0ae2-4244-afbd-b3a214b16537</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors62"" msdata:rowOrder=""61"">
          <ModuleId>a1b3279f-49a7-46f9-b94b-62b712997cad</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>a1b3279f-49a7-46f9-b94b-62b712997cad</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors63"" msdata:rowOrder=""62"">
          <ModuleId>eb5d85ac-27a0-42e9-bc82-35384e850c67</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>eb5d85ac-27a0-42e9-bc82-35384e850c67</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors64"" msdata:rowOrder=""63"">
          <ModuleId>8e1a94ea-c09d-49c9-8e32-a5e904d16619</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>8e1a94ea-c09d-49c9-8e32-a5e904d16619</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors65"" msdata:rowOrder=""64"">
          <ModuleId>2a2a220f-62a0-48fc-8b9c-d7da29dddbfb</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>2a2a220f-62a0-48fc-8b9c-d7da29dddbfb</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors66"" msdata:rowOrder=""65"">
          <ModuleId>6a337580-bdca-4113-9b10-539019ab6953</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>6a337580-bdca-4113-9b10-539019ab6953</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors67"" msdata:rowOrder=""66"">
          <ModuleId>05ffb2e9-236c-4a81-8e89-202bc3885959</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-826591957</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Methods.PrimitiveTest.dll</FileName>
          <RelationId>05ffb2e9-236c-4a81-8e89-202bc3885959</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors68"" msdata:rowOrder=""67"">
          <ModuleId>e9d3b99f-171a-4fe2-a303-096aa9972387</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-944035610</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Products.dll</FileName>
          <RelationId>e9d3b99f-171a-4fe2-a303-096aa9972387</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors69"" msdata:rowOrder=""68"">
          <ModuleId>4134c078-bb62-43b4-b740-ae6ad3e6ca2a</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-944035610</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Products.dll</FileName>
          <RelationId>4134c078-bb62-43b4-b740-ae6ad3e6ca2a</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors70"" msdata:rowOrder=""69"">
          <ModuleId>ec7898e8-60da-42fb-819e-f16b6ac195fa</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-944035610</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Products.dll</FileName>
          <RelationId>ec7898e8-60da-42fb-819e-f16b6ac195fa</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors71"" msdata:rowOrder=""70"">
          <ModuleId>b72f68c3-5ac5-4c2c-9124-392cc9986884</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>-944035610</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Test.Products.dll</FileName>
          <RelationId>b72f68c3-5ac5-4c2c-9124-392cc9986884</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
        <Descriptors diffgr:id=""Descriptors72"" msdata:rowOrder=""71"">
          <ModuleId>7ceffcb5-24c0-42d2-afbf-10dc519217d5</ModuleId>
          <ModuleType>-1105630865</ModuleType>
          <CategoryType>907131944</CategoryType>
          <FilePath />
          <FileName>Agilent.B1500.Workspace.dll</FileName>
          <RelationId>7ceffcb5-24c0-42d2-afbf-10dc519217d5</RelationId>
          <OriginalId>00000000-0000-0000-0000-000000000000</OriginalId>
          <Properties>0</Properties>
        </Descriptors>
      </ModuleDataset>
    </diffgr:diffgram>
  </ModuleDataset>
</BinaryDirectory>";

		/// <summary>
		/// Annotation.
		/// </summary>
		public static readonly string Annotation;

		/// <summary>
		/// Statc construction.
		/// </summary>
		static BinaryDirFile()
		{
			// The static constructor runs once, before Annotation is first read or Restore is
			// first called, so every exception Restore builds carries the finished text.
			// Annotation is static readonly, so only this constructor can assign it. If building
			// the text throws, the runtime raises a TypeInitializationException on that first use
			// and on every later use of the class, and Restore never runs.
			StringBuilder s = new StringBuilder();

			// The fixed prefix ends in a space so that the revision text appended next is
			// separated from the word "revision". The final value is this prefix followed directly
			// by whatever the formatter returns, with nothing after it.
			s.Append("Serialization functionality management data file for revision ");
			// The revision member is fixed here, so every annotation names the same revision
			// whichever path is being restored. The exact wording of the revision part is decided
			// by RevisionInfo.Format. A change to that formatter changes the annotation without
			// any edit to this class.
			s.Append(RevisionInfo.Format(RevisionInfo.Revisions.A_01_xx));

			// This is the only assignment, and the value never changes afterwards. Restore passes
			// this same string reference to every BinaryDirFileException it creates.
			Annotation = s.ToString();
		}

		/// <summary>
		/// Restore if file is not existent.
		/// </summary>
		/// <param name="path">File path.</param>
		/// <returns>True if file doesn't exist, otherwise false.</returns>
		/// <exception cref="ArgumentNullException">Any parameter is invalid.</exception>
		/// <exception cref="BinaryDirFileException">Any errors occurred.</exception>
		public static bool Restore(string path)
		{
			// Null is the only argument checked before the file system is touched. An empty or
			// malformed path is not caught here: File.Exists returns false for it, so the call
			// goes on to the FileStream constructor. The ArgumentException or
			// NotSupportedException raised there derives from SystemException, so it reaches the
			// caller wrapped in a BinaryDirFileException rather than as a plain argument
			// exception.
			if (path == null)
			{
				// The exception is thrown with no parameter name or message. It is raised outside
				// the try block below, so callers receive it directly and not wrapped in
				// BinaryDirFileException.
				throw new ArgumentNullException();
			}

			//
			// Check for file existence.
			//
			if (File.Exists(path))
			{
				// An existing file is never opened, read or compared with the embedded text, so a
				// file with any other content still counts as present and yields false.
				// File.Exists also returns false for a directory path and when the caller cannot
				// see the file. Those cases fall through to the create step, where the FileStream
				// constructor settles them, usually with an exception that is wrapped below.
				return false;
			}

			//
			// Restore the file.
			// Write text to coerce it to be UTF-8.
			//
			try
			{
				// FileMode.CreateNew makes creation exclusive. If another process creates the file
				// after the existence check above, the constructor throws an IOException instead
				// of overwriting that file, and the catch below wraps it. The StreamWriter uses
				// the one-argument Stream constructor, which encodes as UTF-8 without a byte order
				// mark, matching the encoding named in the XML declaration of the text. Disposing
				// the writer at the end of the using block flushes buffered text and closes the
				// FileStream it owns.
				using (StreamWriter outfile = new StreamWriter(
					new FileStream(path, FileMode.CreateNew, FileAccess.ReadWrite)))
				{
					// The whole constant is written in one call exactly as stored, including its
					// line breaks and indentation, with nothing substituted. As a result, every
					// file restored by this build has the same bytes. Editing the embedded text
					// changes what later restores produce, but files already on disk stay as they
					// are, because existing paths return early above.
					outfile.Write(document);
				}

				// This line is reached only after the using block has disposed the writer. True
				// therefore means the file was created and the full text was flushed and closed
				// without an exception. A caller can use it to tell a newly written file from one
				// that was already there.
				return true;
			}
			catch (SystemException e)
			{
				// SystemException covers the errors these calls raise, such as IOException for a
				// file that now exists or is locked, UnauthorizedAccessException, and the argument
				// and path-format exceptions for malformed paths. Each is wrapped together with
				// the path, the Annotation text and the original exception. Exceptions not derived
				// from SystemException are not caught and pass through unwrapped. The catch
				// deletes nothing: if the failure came after CreateNew succeeded, the created file
				// stays on disk, and the next Restore for that path returns false.
				throw new BinaryDirFileException(path, Annotation, e);
			}
		}
	}
}
