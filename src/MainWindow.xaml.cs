/*
 * Drives a serial-attached packet sniffer from a WPF window and streams what it captures into
 * Wireshark through a named pipe. Connecting opens the chosen port and asks the sniffer, one
 * request at a time, for its board, its radio and the radio its firmware was built for. It then
 * reads that radio's channels and channel pages from the embedded XML table and asks for the
 * firmware version. Each request blocks the UI thread on timeout_handle until the serial receive
 * thread parses the matching reply and sets it. Starting a capture opens the pipe, launches
 * Wireshark on it, writes a pcap file header and sends channel, channel page and start commands;
 * each data frame then becomes one pcap record. Stopping sends the stop command, offers to save
 * Wireshark's temporary capture file and tears down the pipe and the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using System.IO.Ports;
using System.Threading;
using System.Windows.Threading;
using System.Timers;
using System.IO;
using Microsoft.Win32;
using System.IO.Pipes;
using System.Diagnostics;
using System.Xml;
using System.Reflection;
using System.Text.RegularExpressions;

namespace GallaDor
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The one serial port object the window uses. COM_UPDATE in serial_port_handler replaces
        /// it with a new SerialPort for the selected name and baud rate, COM_OPEN opens it, and
        /// COM_CLOSE closes it and disposes it in its finally block. After a disconnect it
        /// therefore has to be rebuilt by COM_UPDATE before it can be opened again. Being static,
        /// it is shared by every instance of the window.
        /// </summary>
        private static SerialPort com_port;
        /// <summary>
        /// Outbound named pipe server that Wireshark reads as its capture interface.
        /// wireshark_start creates it and blocks until Wireshark connects; close_sniffer_interface
        /// disconnects, closes and disposes it, so each new capture session needs a new one.
        /// </summary>
        private static NamedPipeServerStream wspipe;
        /// <summary>
        /// The Wireshark process launched by wireshark_start. It stays null until the first capture
        /// start; wireshark_close and Connect_Wireshark_Click, the two places that kill it, both
        /// check wireshark_pipe_status before touching it.
        /// </summary>
        private System.Diagnostics.Process wireshark_process = null;
        /// <summary>
        /// Writer over wspipe through which the pcap header and every record go. BinaryWriter
        /// writes integers little-endian, which fixes the byte order of every pcap field. It is
        /// null until Wireshark has connected, and wireshark_write_data writes nothing while it is
        /// null.
        /// </summary>
        private static BinaryWriter wireshark_bin_write = null;
        /// <summary>
        /// Points at the temporary capture file that Wireshark writes; both save methods read its
        /// length to decide whether to offer a dialog and then copy it.
        /// </summary>
        private FileInfo Wireshark_Sniff_Packet;
        private StringBuilder xml_output = new StringBuilder();
        /// <summary>
        /// Capability table read only by transceiver_features, using a forward-only XmlReader. Each
        /// Transcevier element is keyed by its Name attribute. After a match, the first CHANNEL
        /// element gives the inclusive channel range, the first CHANNELPAGE gives the page numbers
        /// in its comma-separated Values, and the PAGE elements that follow supply one DataRate per
        /// page in the same order. Other elements, such as registers, power ranges and regions, are
        /// held in the table but not read by the code in this class.
        /// </summary>
        private string xml_trx = @"<TranscevierDetails xmlns='http://vendor.example/TranscevierDetails'>
  <Transcevier Name='AT86RF231'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,2,16,17'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
      <PAGE No='2' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='500kbps' HDR_Support='true' />
      <PAGE No='16' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='1Mbps' HDR_Support='true' />
      <PAGE No='17' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='2Mbps' HDR_Support='true'/>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='3' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2'  Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='2Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-101' />
    <LINKBUDGET Value='104'/>
    <TEMPERATURE Type='Range' Min='-40' Max='125'/>
    <DATASHEET url='http://www.vendor.example/Images/doc8111.pdf' />
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='-' Offset='13' />
      <REGISTER Name='-' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='-' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='-' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF231+FEM'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,2,16,17'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
      <PAGE No='2' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='500kbps' HDR_Support='true' />
      <PAGE No='16' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='1Mbps' HDR_Support='true' />
      <PAGE No='17' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='2Mbps' HDR_Support='true'/>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='4' Max='21' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='2Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-101' />
    <LINKBUDGET Value='104'/>
    <TEMPERATURE Type='Range' Min='-40' Max='125'/>
    <DATASHEET url='http://www.vendor.example/Images/doc8111.pdf' />	
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='-' Offset='13' />
      <REGISTER Name='-' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='-' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='-' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF232'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='3' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='250Kbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-100' />
    <LINKBUDGET Value='103'/>
    <TEMPERATURE Type='Range' Min='-40' Max='70'/>
    <DATASHEET url='http://www.vendor.example/Images/doc8321.pdf' />	
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='XAH_CTRL_2' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
      <REGISTER Name='TST_CTRL_DIGI' Offset='36' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF233'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,2,16,17'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
      <PAGE No='2' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='500kbps' HDR_Support='true' />
      <PAGE No='16' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='1Mbps' HDR_Support='true' />
      <PAGE No='17' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='2Mbps' HDR_Support='true'/>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='4' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22,32' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='Range' Min='0' Max='1' />
    <ISMFREQUENCY Type='Range' Min='2322.0' Max='2527.0' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='2Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-101' />
    <LINKBUDGET Value='105'/>
    <TEMPERATURE Type='Range' Min='-40' Max='85'/>
    <DATASHEET url='http://www.vendor.example/images/teltarex-8351-mcu_wireless-at86rf233_datasheet.pdf' />		
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='CC_CTRL_0' Offset='13' />
      <REGISTER Name='CC_CTRL_1' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='TRX_RPC' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='XAH_CTRL_2' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
      <REGISTER Name='TST_CTRL_DIGI' Offset='36' />
      <REGISTER Name='PHY_TX_TIME/PHY_PMU_VALUE' Offset='3B' />
      <REGISTER Name='TST_AGC' Offset='3C' />
      <REGISTER Name='TST_SDM' Offset='3D' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>
  
  <Transcevier Name='AT86RF233+FEM'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,2,16,17'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
      <PAGE No='2' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='500kbps' HDR_Support='true' />
      <PAGE No='16' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='1Mbps' HDR_Support='true' />
      <PAGE No='17' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='2Mbps' HDR_Support='true'/>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='3' Max='21' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22,32' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='Range' Min='0' Max='1' />
    <ISMFREQUENCY Type='Range' Min='2322.0' Max='2527.0' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='2Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-101' />
    <LINKBUDGET Value='105'/>
    <TEMPERATURE Type='Range' Min='-40' Max='85'/>
    <DATASHEET url='http://www.vendor.example/images/teltarex-8351-mcu_wireless-at86rf233_datasheet.pdf' />		
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='CC_CTRL_0' Offset='13' />
      <REGISTER Name='CC_CTRL_1' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='TRX_RPC' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='XAH_CTRL_2' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
      <REGISTER Name='TST_CTRL_DIGI' Offset='36' />
      <REGISTER Name='PHY_TX_TIME' Offset='38' />
      <REGISTER Name='PHY_PMU_VALUE' Offset='3B' />
      <REGISTER Name='TST_AGC' Offset='3C' />
      <REGISTER Name='TST_SDM' Offset='3D' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='ATMEGARFA1'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,2,16,17'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
      <PAGE No='2' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='500kbps' HDR_Support='true' />
      <PAGE No='16' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='1Mbps' HDR_Support='true' />
      <PAGE No='17' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='2Mbps' HDR_Support='true'/>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='4' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='2Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-100' />
    <LINKBUDGET Value='103.5'/>
    <TEMPERATURE Type='Range' Min='-40' Max='125'/>
    <DATASHEET url='http://www.vendor.example/Images/doc8266.pdf' />		
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='141' />
      <REGISTER Name='TRX_STATE' Offset='142' />
      <REGISTER Name='TRX_CTRL_0' Offset='143' />
      <REGISTER Name='TRX_CTRL_1' Offset='144' />
      <REGISTER Name='PHY_TX_PWR' Offset='145' />
      <REGISTER Name='PHY_RSSI' Offset='146' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='147' />
      <REGISTER Name='PHY_CC_CCA' Offset='148' />
      <REGISTER Name='CCA_THRES' Offset='149' />
      <REGISTER Name='RX_CTRL' Offset='14A' />
      <REGISTER Name='SFD_VALUE' Offset='14B' />
      <REGISTER Name='TRX_CTRL_2' Offset='14C' />
      <REGISTER Name='ANT_DIV' Offset='14D' />
      <REGISTER Name='IRQ_MASK' Offset='14E' />
      <REGISTER Name='IRQ_STATUS' Offset='14F' />
      <REGISTER Name='VREG_CTRL' Offset='150' />
      <REGISTER Name='BATMON' Offset='151' />
      <REGISTER Name='XOSC_CTRL' Offset='152' />
      <REGISTER Name='Reserved' Offset='153' />
      <REGISTER Name='Reserved' Offset='154' />
      <REGISTER Name='RX_SYN' Offset='155' />
      <REGISTER Name='Reserved' Offset='156' />
      <REGISTER Name='XAH_CTRL_1' Offset='157' />
      <REGISTER Name='FTN_CTRL' Offset='158' />
      <REGISTER Name='Reserved' Offset='159' />
      <REGISTER Name='PLL_CF' Offset='15A' />
      <REGISTER Name='PLL_DCU' Offset='15B' />
      <REGISTER Name='PART_NUM' Offset='15C' />
      <REGISTER Name='VERSION_NUM' Offset='15D' />
      <REGISTER Name='MAN_ID_0' Offset='15E' />
      <REGISTER Name='MAN_ID_1' Offset='15F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='160' />
      <REGISTER Name='SHORT_ADDR_1' Offset='161' />
      <REGISTER Name='PAN_ID_0' Offset='162' />
      <REGISTER Name='PAN_ID_1' Offset='163' />
      <REGISTER Name='IEEE_ADDR_0' Offset='164' />
      <REGISTER Name='IEEE_ADDR_1' Offset='165' />
      <REGISTER Name='IEEE_ADDR_2' Offset='166' />
      <REGISTER Name='IEEE_ADDR_3' Offset='167' />
      <REGISTER Name='IEEE_ADDR_4' Offset='168' />
      <REGISTER Name='IEEE_ADDR_5' Offset='169' />
      <REGISTER Name='IEEE_ADDR_6' Offset='16A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='16B' />
      <REGISTER Name='XAH_CTRL_0' Offset='16C' />
      <REGISTER Name='CSMA_SEED_0' Offset='16D' />
      <REGISTER Name='CSMA_SEED_1' Offset='16E' />
      <REGISTER Name='CSMA_BE' Offset='16F' />
      <REGISTER Name='TST_CTRL_DIGI' Offset='176' />
      <REGISTER Name='TST_RX_LENGTH' Offset='17B' />
      <REGISTER Name='TRXFBST' Offset='180' />
      <REGISTER Name='TRXFBEND' Offset='1FF' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='Yes'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='ATMEGARFR2'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,2,16,17'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
      <PAGE No='2' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='500kbps' HDR_Support='true' />
      <PAGE No='16' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='1Mbps' HDR_Support='true' />
      <PAGE No='17' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='2Mbps' HDR_Support='true'/>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='4' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='2Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-100' />
    <LINKBUDGET Value='103.5'/>
    <TEMPERATURE Type='Range' Min='-40' Max='125'/>
    <DATASHEET url='http://www.vendor.example/Images/Teltarex-8393-MCU_Wireless-ATmega256RFR2-ATmega128RFR2-ATmega64RFR2_Datasheet.pdf' />			
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='141' />
      <REGISTER Name='TRX_STATE' Offset='142' />
      <REGISTER Name='TRX_CTRL_0' Offset='143' />
      <REGISTER Name='TRX_CTRL_1' Offset='144' />
      <REGISTER Name='PHY_TX_PWR' Offset='145' />
      <REGISTER Name='PHY_RSSI' Offset='146' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='147' />
      <REGISTER Name='PHY_CC_CCA' Offset='148' />
      <REGISTER Name='CCA_THRES' Offset='149' />
      <REGISTER Name='RX_CTRL' Offset='14A' />
      <REGISTER Name='SFD_VALUE' Offset='14B' />
      <REGISTER Name='TRX_CTRL_2' Offset='14C' />
      <REGISTER Name='ANT_DIV' Offset='14D' />
      <REGISTER Name='IRQ_MASK' Offset='14E' />
      <REGISTER Name='IRQ_STATUS' Offset='14F' />
      <REGISTER Name='VREG_CTRL' Offset='150' />
      <REGISTER Name='BATMON' Offset='151' />
      <REGISTER Name='XOSC_CTRL' Offset='152' />
      <REGISTER Name='CC_CTRL_0' Offset='153' />
      <REGISTER Name='CC_CTRL_1' Offset='154' />
      <REGISTER Name='RX_SYN' Offset='155' />
      <REGISTER Name='TRX_RPC' Offset='156' />
      <REGISTER Name='XAH_CTRL_1' Offset='157' />
      <REGISTER Name='FTN_CTRL' Offset='158' />
      <REGISTER Name='Reserved' Offset='159' />
      <REGISTER Name='PLL_CF' Offset='15A' />
      <REGISTER Name='PLL_DCU' Offset='15B' />
      <REGISTER Name='PART_NUM' Offset='15C' />
      <REGISTER Name='VERSION_NUM' Offset='15D' />
      <REGISTER Name='MAN_ID_0' Offset='15E' />
      <REGISTER Name='MAN_ID_1' Offset='15F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='160' />
      <REGISTER Name='SHORT_ADDR_1' Offset='161' />
      <REGISTER Name='PAN_ID_0' Offset='162' />
      <REGISTER Name='PAN_ID_1' Offset='163' />
      <REGISTER Name='IEEE_ADDR_0' Offset='164' />
      <REGISTER Name='IEEE_ADDR_1' Offset='165' />
      <REGISTER Name='IEEE_ADDR_2' Offset='166' />
      <REGISTER Name='IEEE_ADDR_3' Offset='167' />
      <REGISTER Name='IEEE_ADDR_4' Offset='168' />
      <REGISTER Name='IEEE_ADDR_5' Offset='169' />
      <REGISTER Name='IEEE_ADDR_6' Offset='16A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='16B' />
      <REGISTER Name='XAH_CTRL_0' Offset='16C' />
      <REGISTER Name='CSMA_SEED_0' Offset='16D' />
      <REGISTER Name='CSMA_SEED_1' Offset='16E' />
      <REGISTER Name='CSMA_BE' Offset='16F' />
      <REGISTER Name='TST_CTRL_DIGI' Offset='176' />
      <REGISTER Name='TST_RX_LENGTH' Offset='17B' />
      <REGISTER Name='TST_AGC' Offset='17C' />
      <REGISTER Name='TST_SDM' Offset='17D' />
      <REGISTER Name='TRXFBST' Offset='180' />
      <REGISTER Name='TRXFBEND' Offset='1FF' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='Yes'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF212B'>
    <CHANNEL Type='Range' Min='0' Max='10' />
    <CHANNELPAGE Type='Discrete' Values='0,2,5,16,17,18,19'>
      <PAGE No='0' FrequencyRange='Channel (0) 868.3MHz, Channel (1-10) 902MHz-928MHz' Modulation='BPSK' DataRate='20kbps(Channel 0),40kbps(Channel 1-10)'/>
      <PAGE No='2' FrequencyRange='Channel (0) 868.3MHz, Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='100kbps(Channel 0),250kbps(Channel 1-10)'/>
      <PAGE No='5' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='250kbps'/>
      <PAGE No='16' FrequencyRange='Channel (0) 868.3MHz,Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='200kbps(Channel 0),500kbps(Channel 1-10)'/>
      <PAGE No='17' FrequencyRange='Channel (0) 868.3MHz,Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='400kbps(Channel 0),1Mbps(Channel 1-10)'/>
      <PAGE No='18' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='500kbps'/>
      <PAGE No='19' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='1Mbps'/>
    </CHANNELPAGE>
    <REGIONS>
      <REGION Name='North America'>
        <FREQUENCY Type='Range' Min='906' Max='924' Increment='2'>
          <CPAGE No='0' DataRate='40kbps' HDR_Support='false' />
          <CPAGE No='2' DataRate='250kbps' HDR_Support='false' />
          <CPAGE No='16' DataRate='500kbps' HDR_Support='true' />
          <CPAGE No='17' DataRate='1Mbps' HDR_Support='true' />
        </FREQUENCY>
      </REGION>
      <REGION Name='European Union'>
        <FREQUENCY Type='Discrete' Values='868.3' Increment='0'>
          <CPAGE No='0' DataRate='20kbps' HDR_Support='false' />
          <CPAGE No='2' DataRate='100kbps' HDR_Support='false' />
          <CPAGE No='16' DataRate='200kbps' HDR_Support='true' />
          <CPAGE No='17' DataRate='400kbps' HDR_Support='true' />
        </FREQUENCY>
      </REGION>
      <REGION Name='China'>
        <FREQUENCY Type='Discrete' Values='780, 782, 784, 786'>
          <CPAGE No='5' DataRate='250kbps' HDR_Support='false' />
          <CPAGE No='18' DataRate='500kbps' HDR_Support='true'/>
          <CPAGE No='19' DataRate='1Mbps' HDR_Support='true' />
        </FREQUENCY>
      </REGION>
    </REGIONS>
    <TXPOWERREGISTERVALUE Type='NA' />
    <TXPOWER Type='Range' Min='-25' Max='11' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	  <CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='700/800/900 MHz' />
    <MAXDATARATE Value='1Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-110' />
    <LINKBUDGET Value='120'/>
    <TEMPERATURE Type='Range' Min='-40' Max='85'/>
    <DATASHEET url='http://www.vendor.example/Images/Teltarex-42002-MCU_Wireless-AT86RF212B_Datasheet.pdf' />		
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='CC_CTRL_0' Offset='13' />
      <REGISTER Name='CC_CTRL_1' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='RF_CTRL_0' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF212'>
    <CHANNEL Type='Range' Min='0' Max='10' />
    <CHANNELPAGE Type='Discrete' Values='0,2,5,16,17,18,19'>
      <PAGE No='0' FrequencyRange='Channel (0) 868.3MHz, Channel (1-10) 902MHz-928MHz' Modulation='BPSK' DataRate='20kbps(Channel 0),40kbps(Channel 1-10)'/>
      <PAGE No='2' FrequencyRange='Channel (0) 868.3MHz, Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='100kbps(Channel 0),250kbps(Channel 1-10)'/>
      <PAGE No='5' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='250kbps'/>
      <PAGE No='16' FrequencyRange='Channel (0) 868.3MHz,Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='200kbps(Channel 0),500kbps(Channel 1-10)'/>
      <PAGE No='17' FrequencyRange='Channel (0) 868.3MHz,Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='400kbps(Channel 0),1Mbps(Channel 1-10)'/>
      <PAGE No='18' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='500kbps'/>
      <PAGE No='19' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='1Mbps'/>
    </CHANNELPAGE>
    <REGIONS>
      <REGION Name='North America'>
        <FREQUENCY Type='Range' Min='906' Max='924' Increment='2'>
          <CPAGE No='0' DataRate='40kbps' HDR_Support='false' />
          <CPAGE No='2' DataRate='250kbps' HDR_Support='false' />
          <CPAGE No='16' DataRate='500kbps' HDR_Support='true' />
          <CPAGE No='17' DataRate='1Mbps' HDR_Support='true' />
        </FREQUENCY>
      </REGION>
      <REGION Name='European Union'>
        <FREQUENCY Type='Discrete' Values='868.3' Increment='0'>
          <CPAGE No='0' DataRate='20kbps' HDR_Support='false' />
          <CPAGE No='2' DataRate='100kbps' HDR_Support='false' />
          <CPAGE No='16' DataRate='200kbps' HDR_Support='true' />
          <CPAGE No='17' DataRate='400kbps' HDR_Support='true' />
        </FREQUENCY>
      </REGION>
      <REGION Name='China'>
        <FREQUENCY Type='Discrete' Values='780, 782, 784, 786'>
          <CPAGE No='5' DataRate='250kbps' HDR_Support='false' />
          <CPAGE No='18' DataRate='500kbps' HDR_Support='true'/>
          <CPAGE No='19' DataRate='1Mbps' HDR_Support='true' />
        </FREQUENCY>
      </REGION>
    </REGIONS>
    <TXPOWERREGISTERVALUE Type='NA' />
    <TXPOWER Type='Range' Min='-11' Max='10' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='No'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='700/800/900 MHz' />
    <MAXDATARATE Value='1Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-110' />
    <LINKBUDGET Value='120'/>
    <TEMPERATURE Type='Range' Min='-40' Max='85'/>
    <DATASHEET url='http://www.vendor.example/Images/doc8168.pdf' />		
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='CC_CTRL_0' Offset='13' />
      <REGISTER Name='CC_CTRL_1' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='RF_CTRL_0' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='RF_CTRL_1' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF230B'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0'>
       <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps' HDR_Support='false' />
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='3' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='No'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
	<CRYPTOENGINE Value='None'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4Ghz' />
    <MAXDATARATE Value='250Kbps' />
    <EXTERNALPACONTROL Supported='No' />
    <RECEIVERSENSITIVITY Value='-101' />
    <LINKBUDGET Value='104'/>
    <TEMPERATURE Type='Range' Min='-40' Max='85'/>
    <DATASHEET url='http://www.vendor.example/Images/doc5131.pdf' />		
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF215-RF24'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,9'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps'/>
      <PAGE No='9'>
        <FRAMELENGTH Type='Range' Min='12' Max='2047' />
        <CHANNEL Type='Range' Min='0' Max='416' />
        <FREQUENCY Name='2450MHz ISM Band' Value='13'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 4' Values='0,4' />
          </MODULATION>
        </FREQUENCY>
      </PAGE>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='31' />
    <TXPOWER Type='Range' Min='-17' Max='14' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='No'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
    <REGISTERS>
      <REGISTER Name='RF24_IRQS' Offset='1' />
      <REGISTER Name='BBC1_IRQS' Offset='3' />
      <REGISTER Name='RF_RST' Offset='5' />
      <REGISTER Name='RF_CFG' Offset='6' />
      <REGISTER Name='RF_CLKO' Offset='7' />
      <REGISTER Name='RF_BMDVC' Offset='8' />
      <REGISTER Name='RF_XOC' Offset='9' />
      <REGISTER Name='RF_IQIFC0' Offset='A' />
      <REGISTER Name='RF_IQIFC1' Offset='B' />
      <REGISTER Name='RF_PN' Offset='D' />
      <REGISTER Name='RF_VN' Offset='E' />
      <REGISTER Name='RF24_IRQM' Offset='200' />
      <REGISTER Name='RF24_AUXS' Offset='201' />
      <REGISTER Name='RF24_STATE' Offset='202' />
      <REGISTER Name='RF24_CMD' Offset='203' />
      <REGISTER Name='RF24_CS' Offset='204' />
      <REGISTER Name='RF24_CCF0L' Offset='205' />
      <REGISTER Name='RF24_CCF0H' Offset='206' />
      <REGISTER Name='RF24_CNL' Offset='207' />
      <REGISTER Name='RF24_CNM' Offset='208' />
      <REGISTER Name='RF24_RXBWC' Offset='209' />
      <REGISTER Name='RF24_RXDFE' Offset='20A' />
      <REGISTER Name='RF24_AGCC' Offset='20B' />
      <REGISTER Name='RF24_AGCS' Offset='20C' />
      <REGISTER Name='RF24_RSSI' Offset='20D' />
      <REGISTER Name='RF24_EDC' Offset='20E' />
      <REGISTER Name='RF24_EDD' Offset='20F' />
      <REGISTER Name='RF24_EDV' Offset='210' />
      <REGISTER Name='RF24_RNDV' Offset='211' />
      <REGISTER Name='RF24_TXCUTC' Offset='212' />
      <REGISTER Name='RF24_TXDFE' Offset='213' />
      <REGISTER Name='RF24_PAC' Offset='214' />
      <REGISTER Name='RF24_PADFE' Offset='216' />
      <REGISTER Name='RF24_PLL' Offset='221' />
      <REGISTER Name='RF24_TXDACI' Offset='227' />
      <REGISTER Name='RF24_TXDACQ' Offset='228' />
      <REGISTER Name='BBC1_IRQM' Offset='400' />
      <REGISTER Name='BBC1_PC' Offset='401' />
      <REGISTER Name='BBC1_PS' Offset='402' />
      <REGISTER Name='BBC1_FBLVL' Offset='403' />
      <REGISTER Name='BBC1_RXFLL' Offset='404' />
      <REGISTER Name='BBC1_RXFLH' Offset='405' />
      <REGISTER Name='BBC1_TXFLL' Offset='406' />
      <REGISTER Name='BBC1_TXFLH' Offset='407' />
      <REGISTER Name='BBC1_OFDMPHRTX' Offset='40C' />
      <REGISTER Name='BBC1_OFDMPHRRX' Offset='40D' />
      <REGISTER Name='BBC1_OFDMC' Offset='40E' />
      <REGISTER Name='BBC1_OQPSKC0' Offset='410' />
      <REGISTER Name='BBC1_OQPSKC1' Offset='411' />
      <REGISTER Name='BBC1_OQPSKC2' Offset='412' />
      <REGISTER Name='BBC1_OQPSKC4' Offset='413' />
      <REGISTER Name='BBC1_OQPSKPHRTX' Offset='414' />
      <REGISTER Name='BBC1_OQPSKPHRRX' Offset='415' />
      <REGISTER Name='BBC1_AFC0' Offset='420' />
      <REGISTER Name='BBC1_AFC1' Offset='421' />
      <REGISTER Name='BBC1_AFFTM' Offset='422' />
      <REGISTER Name='BBC1_AFFVM' Offset='423' />
      <REGISTER Name='BBC1_AFS' Offset='424' />
      <REGISTER Name='BBC1_MACEA0' Offset='425' />
      <REGISTER Name='BBC1_MACEA1' Offset='426' />
      <REGISTER Name='BBC1_MACEA2' Offset='427' />
      <REGISTER Name='BBC1_MACEA3' Offset='428' />
      <REGISTER Name='BBC1_MACEA4' Offset='429' />
      <REGISTER Name='BBC1_MACEA5' Offset='42A' />
      <REGISTER Name='BBC1_MACEA6' Offset='42B' />
      <REGISTER Name='BBC1_MACEA7' Offset='42C' />
      <REGISTER Name='BBC1_MACPID0F0' Offset='42D' />
      <REGISTER Name='BBC1_MACPID1F0' Offset='42E' />
      <REGISTER Name='BBC1_MACSHA0F0' Offset='42F' />
      <REGISTER Name='BBC1_MACSHA1F0' Offset='430' />
      <REGISTER Name='BBC1_MACPID0F1' Offset='431' />
      <REGISTER Name='BBC1_MACPID1F1' Offset='432' />
      <REGISTER Name='BBC1_MACSHA0F1' Offset='433' />
      <REGISTER Name='BBC1_MACSHA1F1' Offset='434' />
      <REGISTER Name='BBC1_MACPID0F2' Offset='435' />
      <REGISTER Name='BBC1_MACPID1F2' Offset='436' />
      <REGISTER Name='BBC1_MACSHA0F2' Offset='437' />
      <REGISTER Name='BBC1_MACSHA1F2' Offset='438' />
      <REGISTER Name='BBC1_MACPID0F3' Offset='439' />
      <REGISTER Name='BBC1_MACPID1F3' Offset='43A' />
      <REGISTER Name='BBC1_MACSHA0F3' Offset='43B' />
      <REGISTER Name='BBC1_MACSHA1F3' Offset='43C' />
      <REGISTER Name='BBC1_FBRXS' Offset='3000' />
      <REGISTER Name='BBC1_FBRXE' Offset='37FF' />
      <REGISTER Name='BBC1_FBTXS' Offset='3800' />
      <REGISTER Name='BBC1_FBTXE' Offset='3FFF' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>

  <Transcevier Name='AT86RF215-RF09'>
    <CHANNEL Type='Range' Min='0' Max='10' />
    <CHANNELPAGE Type='Discrete' Values='2,5,9'>
      <PAGE No='2' FrequencyRange='Channel (0) 868.3MHz, Channel (1-10) 902MHz-928MHz' Modulation='O-QPSK' DataRate='100kbps(Channel 0),250kbps(Channel 1-10)'/>
      <PAGE No='5' FrequencyRange='779MHz - 787MHz' Modulation='O-QPSK' DataRate='250kbps'/>
      <PAGE No='9'>
        <CHANNEL Type='Range' Min='0' Max='199' />
        <FRAMELENGTH Type='Range' Min='12' Max='2047' />
        <FREQUENCY Name='470MHz China' Value='2'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option4' Values='3' />
            <MCS Type='Discrete' Names='MCS2,MCS3,MCS4,MCS5,MCS6' Values='2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </MODULATION>
        </FREQUENCY>
        <FREQUENCY Name='780MHz China' Value='3'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </MODULATION>
        </FREQUENCY>
        <FREQUENCY Name='863MHz EU' Value='4'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </MODULATION>
        </FREQUENCY>
        <FREQUENCY Name='915MHz US' Value='7'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </MODULATION>
        </FREQUENCY>
        <FREQUENCY Name='917MHz Korea' Value='8'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </MODULATION>
        </FREQUENCY>
        <FREQUENCY Name='920MHz Japan' Value='9'>
          <MODULATION Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </MODULATION>
          <MODULATION Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </MODULATION>
        </FREQUENCY>
      </PAGE>
    </CHANNELPAGE>
    <REGIONS>
      <REGION Name='North America'>
        <FREQUENCY Type='Range' Min='906' Max='924' Increment='2'>
          <PAGE No='2' DataRate='250kbps' />
        </FREQUENCY>
      </REGION>
      <REGION Name='European Union'>
        <FREQUENCY Type='Discrete' Values='868.3' Increment='0'>
          <PAGE No='2' DataRate='100kbps' />
        </FREQUENCY>
      </REGION>
      <REGION Name='China'>
        <FREQUENCY Type='Discrete' Values='780, 782, 784, 786'>
          <PAGE No='5' DataRate='250kbps' />
        </FREQUENCY>
      </REGION>
    </REGIONS>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='31' />
    <TXPOWER Type='Range' Min='-17' Max='14' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='No'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='1' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
    <REGISTERS>
      <REGISTER Name='RF09_IRQS' Offset='0' />
      <REGISTER Name='BBC0_IRQS' Offset='2' />
      <REGISTER Name='RF_RST' Offset='5' />
      <REGISTER Name='RF_CFG' Offset='6' />
      <REGISTER Name='RF_CLKO' Offset='7' />
      <REGISTER Name='RF_BMDVC' Offset='8' />
      <REGISTER Name='RF_XOC' Offset='9' />
      <REGISTER Name='RF_IQIFC0' Offset='A' />
      <REGISTER Name='RF_IQIFC1' Offset='B' />
      <REGISTER Name='RF_PN' Offset='D' />
      <REGISTER Name='RF_VN' Offset='E' />
      <REGISTER Name='RF09_IRQM' Offset='100' />
      <REGISTER Name='RF09_AUXS' Offset='101' />
      <REGISTER Name='RF09_STATE' Offset='102' />
      <REGISTER Name='RF09_CMD' Offset='103' />
      <REGISTER Name='RF09_CS' Offset='104' />
      <REGISTER Name='RF09_CCF0L' Offset='105' />
      <REGISTER Name='RF09_CCF0H' Offset='106' />
      <REGISTER Name='RF09_CNL' Offset='107' />
      <REGISTER Name='RF09_CNM' Offset='108' />
      <REGISTER Name='RF09_RXBWC' Offset='109' />
      <REGISTER Name='RF09_RXDFE' Offset='10A' />
      <REGISTER Name='RF09_AGCC' Offset='10B' />
      <REGISTER Name='RF09_AGCS' Offset='10C' />
      <REGISTER Name='RF09_RSSI' Offset='10D' />
      <REGISTER Name='RF09_EDC' Offset='10E' />
      <REGISTER Name='RF09_EDD' Offset='10F' />
      <REGISTER Name='RF09_EDV' Offset='110' />
      <REGISTER Name='RF09_RNDV' Offset='111' />
      <REGISTER Name='RF09_TXCUTC' Offset='112' />
      <REGISTER Name='RF09_TXDFE' Offset='113' />
      <REGISTER Name='RF09_PAC' Offset='114' />
      <REGISTER Name='RF09_PADFE' Offset='116' />
      <REGISTER Name='RF09_PLL' Offset='121' />
      <REGISTER Name='RF09_TXDACI' Offset='127' />
      <REGISTER Name='RF09_TXDACQ' Offset='128' />
      <REGISTER Name='BBC0_IRQM' Offset='300' />
      <REGISTER Name='BBC0_PC' Offset='301' />
      <REGISTER Name='BBC0_PS' Offset='302' />
      <REGISTER Name='BBC0_FBLVL' Offset='303' />
      <REGISTER Name='BBC0_RXFLL' Offset='304' />
      <REGISTER Name='BBC0_RXFLH' Offset='305' />
      <REGISTER Name='BBC0_TXFLL' Offset='306' />
      <REGISTER Name='BBC0_TXFLH' Offset='307' />
      <REGISTER Name='BBC0_OFDMPHRTX' Offset='30C' />
      <REGISTER Name='BBC0_OFDMPHRRX' Offset='30D' />
      <REGISTER Name='BBC0_OFDMC' Offset='30E' />
      <REGISTER Name='BBC0_OQPSKC0' Offset='310' />
      <REGISTER Name='BBC0_OQPSKC1' Offset='311' />
      <REGISTER Name='BBC0_OQPSKC2' Offset='312' />
      <REGISTER Name='BBC0_OQPSKC3' Offset='313' />
      <REGISTER Name='BBC0_OQPSKPHRTX' Offset='314' />
      <REGISTER Name='BBC0_OQPSKPHRRX' Offset='315' />
      <REGISTER Name='BBC0_AFC0' Offset='320' />
      <REGISTER Name='BBC0_AFC1' Offset='321' />
      <REGISTER Name='BBC0_AFFTM' Offset='322' />
      <REGISTER Name='BBC0_AFFVM' Offset='323' />
      <REGISTER Name='BBC0_AFS' Offset='324' />
      <REGISTER Name='BBC0_MACEA0' Offset='325' />
      <REGISTER Name='BBC0_MACEA1' Offset='326' />
      <REGISTER Name='BBC0_MACEA2' Offset='327' />
      <REGISTER Name='BBC0_MACEA3' Offset='328' />
      <REGISTER Name='BBC0_MACEA3' Offset='329' />
      <REGISTER Name='BBC0_MACEA5' Offset='32A' />
      <REGISTER Name='BBC0_MACEA6' Offset='32B' />
      <REGISTER Name='BBC0_MACEA7' Offset='32C' />
      <REGISTER Name='BBC0_MACPID0F0' Offset='32D' />
      <REGISTER Name='BBC0_MACPID1F0' Offset='32E' />
      <REGISTER Name='BBC0_MACSHA0F0' Offset='32F' />
      <REGISTER Name='BBC0_MACSHA1F0' Offset='330' />
      <REGISTER Name='BBC0_MACPID0F1' Offset='331' />
      <REGISTER Name='BBC0_MACPID1F1' Offset='332' />
      <REGISTER Name='BBC0_MACSHA0F1' Offset='333' />
      <REGISTER Name='BBC0_MACSHA1F1' Offset='334' />
      <REGISTER Name='BBC0_MACPID0F2' Offset='335' />
      <REGISTER Name='BBC0_MACPID1F2' Offset='336' />
      <REGISTER Name='BBC0_MACSHA0F2' Offset='337' />
      <REGISTER Name='BBC0_MACSHA1F2' Offset='338' />
      <REGISTER Name='BBC0_MACPID0F3' Offset='339' />
      <REGISTER Name='BBC0_MACPID1F3' Offset='33A' />
      <REGISTER Name='BBC0_MACSHA0F3' Offset='33B' />
      <REGISTER Name='BBC0_MACSHA1F3' Offset='33C' />
      <REGISTER Name='BBC0_FBRXS' Offset='2000' />
      <REGISTER Name='BBC0_FBRXE' Offset='27FF' />
      <REGISTER Name='BBC0_FBTXS' Offset='2800' />
      <REGISTER Name='BBC0_FBTXE' Offset='2FFF' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>
  
  <!-- Sample Values for testing-->
  <Transcevier Name='TX'>
    <CHANNEL Type='Range' Min='11' Max='26' />
    <CHANNELPAGE Type='Discrete' Values='0,9'>
      <PAGE No='0' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps'/>
      <PAGE No='9' FrequencyRange='2405MHz - 2480MHZ' Modulation='O-QPSK' DataRate='250kbps'>
        <FRAMELENGTH Type='Range' Min='12' Max='2047' />
        <CHANNEL Type='Range' Min='0' Max='416' />
        <FREQUENCY Name='470MHz China' Value='2'>
          <Modulation Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option4' Values='3' />
            <MCS Type='Discrete' Names='MCS2,MCS3,MCS4,MCS5,MCS6' Values='2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </Modulation>
          <Modulation Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </Modulation>
        </FREQUENCY>
        <FREQUENCY Name='780MHz China' Value='3'>
          <Modulation Name='OFDM' Value='1'>
            <OPTION Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </Modulation>
          <Modulation Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </Modulation>
        </FREQUENCY>
        <FREQUENCY Name='863MHz EU' Value='4'>
          <Modulation Name='OFDM' Value='1'>
            <Option Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </Modulation>
          <Modulation Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </Modulation>
        </FREQUENCY>
        <FREQUENCY Name='915MHz US' Value='7'>
          <Modulation Name='OFDM' Value='1'>
            <Option Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <INTERLEAVING Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </Modulation>
          <Modulation Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </Modulation>
        </FREQUENCY>
        <FREQUENCY Name='917MHz Korea' Value='8'>
          <Modulation Name='OFDM' Value='1'>
            <Option Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <Interleaving Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </Modulation>
          <Modulation Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </Modulation>
        </FREQUENCY>
        <FREQUENCY Name='920MHz Japan' Value='9'>
          <Modulation Name='OFDM' Value='1'>
            <Option Type='Discrete' Names='Option1,Option2,Option3,Option4' Values='0,1,2,3' />
            <MCS Type='Discrete' Names='MCS0,MCS1,MCS2,MCS3,MCS4,MCS5,MCS6' Values='0,1,2,3,4,5,6' />
            <Interleaving Type='Discrete' Names='Disable,Enable' Values='0,1' />
          </Modulation>
          <Modulation Name='OQPSK' Value='2'>
            <RATEMODE Type='Discrete' Names='RateMode 0,Rate Mode 3' Values='0,3' />
          </Modulation>
        </FREQUENCY>
      </PAGE>
    </CHANNELPAGE>
    <TXPOWERREGISTERVALUE Type='Range' Min='0' Max='15' />
    <TXPOWER Type='Range' Min='-17' Max='3' />
    <CSMA Type='Range' Min='0' Max='1' />
    <FRAMERETRY Type='Range' Min='0' Max='1' />
    <ACKREQUEST Type='Range' Min='0' Max='1' />
    <ANTENNADIVERSITY Type='Discrete' Values='0,1,2' Supported='Yes'/>
    <ANTENNADIVERSITYPEER Type='Discrete' Values='0,1,2' />
    <RXDESENSITIZATION Type='Range' Min='0' Max='1' />
    <TRXSTATE Type='Discrete' Values='0,8,9,15,22,32' />
    <CRCPEER Type='Range' Min='0' Max='1' />
    <TESTFRAMESCOUNT Type='Range' Min='0' Max='4294967295' />
    <FRAMELENGTH Type='Range' Min='12' Max='127' />
    <RPC Type='NA' />
    <ISMFREQUENCY Type='NA' />
    <CRYPTOENGINE Value='AES'/>
    <OPERATINGVOLTAGE Type='Range' Min='1.8' Max='3.6' />
    <FREQUENCYBAND Value='2.4 GHz' />
    <MAXDATARATE Value='1Mbps' />
    <EXTERNALPACONTROL Supported='Yes' />
    <RECEIVERSENSITIVITY Value='-110' />
    <LINKBUDGET Value='120'/>
    <TEMPERATURE Type='Range' Min='-40' Max='85'/>
    <DATASHEET url='http://www.vendor.example/images/doc8111.pdf' />
    <REGISTERS>
      <REGISTER Name='TRX_STATUS' Offset='1' />
      <REGISTER Name='TRX_STATE' Offset='2' />
      <REGISTER Name='TRX_CTRL_0' Offset='3' />
      <REGISTER Name='TRX_CTRL_1' Offset='4' />
      <REGISTER Name='PHY_TX_PWR' Offset='5' />
      <REGISTER Name='PHY_RSSI' Offset='6' />
      <REGISTER Name='PHY_ED_LEVEL' Offset='7' />
      <REGISTER Name='PHY_CC_CCA' Offset='8' />
      <REGISTER Name='CCA_THRES' Offset='9' />
      <REGISTER Name='RX_CTRL' Offset='A' />
      <REGISTER Name='SFD_VALUE' Offset='B' />
      <REGISTER Name='TRX_CTRL_2' Offset='C' />
      <REGISTER Name='ANT_DIV' Offset='D' />
      <REGISTER Name='IRQ_MASK' Offset='E' />
      <REGISTER Name='IRQ_STATUS' Offset='F' />
      <REGISTER Name='VREG_CTRL' Offset='10' />
      <REGISTER Name='BATMON' Offset='11' />
      <REGISTER Name='XOSC_CTRL' Offset='12' />
      <REGISTER Name='CC_CTRL_0' Offset='13' />
      <REGISTER Name='CC_CTRL_1' Offset='14' />
      <REGISTER Name='RX_SYN' Offset='15' />
      <REGISTER Name='TRX_RPC' Offset='16' />
      <REGISTER Name='XAH_CTRL_1' Offset='17' />
      <REGISTER Name='FTN_CTRL' Offset='18' />
      <REGISTER Name='XAH_CTRL_2' Offset='19' />
      <REGISTER Name='PLL_CF' Offset='1A' />
      <REGISTER Name='PLL_DCU' Offset='1B' />
      <REGISTER Name='PART_NUM' Offset='1C' />
      <REGISTER Name='VERSION_NUM' Offset='1D' />
      <REGISTER Name='MAN_ID_0' Offset='1E' />
      <REGISTER Name='MAN_ID_1' Offset='1F' />
      <REGISTER Name='SHORT_ADDR_0' Offset='20' />
      <REGISTER Name='SHORT_ADDR_1' Offset='21' />
      <REGISTER Name='PAN_ID_0' Offset='22' />
      <REGISTER Name='PAN_ID_1' Offset='23' />
      <REGISTER Name='IEEE_ADDR_0' Offset='24' />
      <REGISTER Name='IEEE_ADDR_1' Offset='25' />
      <REGISTER Name='IEEE_ADDR_2' Offset='26' />
      <REGISTER Name='IEEE_ADDR_3' Offset='27' />
      <REGISTER Name='IEEE_ADDR_4' Offset='28' />
      <REGISTER Name='IEEE_ADDR_5' Offset='29' />
      <REGISTER Name='IEEE_ADDR_6' Offset='2A' />
      <REGISTER Name='IEEE_ADDR_7' Offset='2B' />
      <REGISTER Name='XAH_CTRL_0' Offset='2C' />
      <REGISTER Name='CSMA_SEED_0' Offset='2D' />
      <REGISTER Name='CSMA_SEED_1' Offset='2E' />
      <REGISTER Name='CSMA_BE' Offset='2F' />
      <REGISTER Name='TST_CTRL_DIGI' Offset='36' />
      <REGISTER Name='PHY_TX_TIME' Offset='3B' />
      <REGISTER Name='PHY_PMU_VALUE' Offset='3B' />
      <REGISTER Name='TST_AGC' Offset='3C' />
      <REGISTER Name='TST_SDM' Offset='3D' />
    </REGISTERS>
    <TFA>
      <BatteryMonitor Supported='Yes'/>
      <Temperature Supported='No'/>
    </TFA>
  </Transcevier>
</TranscevierDetails>";
        
        /// <summary>
        /// Display names for the radio codes the sniffer can report. get_radio_type puts the
        /// matching name into Radio_Type, and transceiver_features then uses that exact text as the
        /// key into xml_trx, so a name here without a same-named Transcevier entry leads to the
        /// database message.
        /// </summary>
        private string[] radio = new[] { "AT86RF212", "AT86RF215LT", "AT86RF215IQ", "AT86RF230B", "AT86RF231", "AT86RF232", "AT86RF233", "ATMEGARFA1", "ATMEGARFR2" };

        /// <summary>
        /// Radio name each firmware build code targets. Some names repeat, so two build codes can
        /// map to one radio name; get_radio_type compares the name found here with the name shown
        /// for the connected radio and warns when they differ.
        /// </summary>
        private string[] fw_radio = new[] { "AT86RF212", "AT86RF212", "AT86RF230B", "AT86RF230B", "AT86RF231", "AT86RF232", "AT86RF233", "ATMEGARFA1", "ATMEGARFR2" };

        /// <summary>
        /// Board names indexed by the raw byte the sniffer returns for GET_SNIFFER_BOARD_INFO. The
        /// 101 entries cover indices 0 to 100, which is why get_board_info shows entry 0 for any
        /// value above 100; indices with no board assigned hold Invalid_Board.
        /// </summary>
        private string[] board_names = new[] {
                            "Invalid_Board",
                            "EVK1100",   
                            "EVK1101",  
                            "UC3C_EK",  
                            "EVK1104",  
                            "EVK1105", 
                            "STK600_RCUC3L0",
                            "UC3L_EK",                       
                            "XPLAIN",                     
                            "Invalid_Board", 
                            "STK600_RC064X",
                            "STK600_RC100X",
                            "Invalid_Board",           
                            "UC3_A3_XPLAINED",            
                            "Invalid_Board",           
                            "UC3_L0_XPLAINED",        
                            "STK600_RCUC3D",         
                            "STK600_RCUC3C0",         
                            "XMEGA_B1_XPLAINED",
                            "XMEGA_A1_XPLAINED",        
                            "Invalid_Board", 
                            "STK600_RCUC3L4",        
                            "UC3_L0_XPLAINED_BC",        
                            "MEGA1284P_XPLAINED_BC",       
                            "STK600_RC044X",            
                            "STK600_RCUC3B0",            
                            "UC3_L0_QT600",                   
                            "XMEGA_A3BU_XPLAINED",        
                            "STK600_RC064X_LCDX",      
                            "STK600_RC100X_LCDX",      
                            "UC3B_BOARD_CONTROLLER",    
                            "RZ600",                         
                            "SAM3S_EK",                      
                            "SAM3U_EK",                      
                            "SAM3X_EK",                       
                            "SAM3N_EK",                      
                            "SAM3S_EK2",                      
                            "SAM4S_EK",                     
                            "STK600_RCUC3A0",            
                            "STK600_MEGA",                   
                            "MEGA_1284P_XPLAINED",        
                            "SAM4S_XPLAINED",            
                            "ATXMEGA128A1_QT600",          
                            "ARDUINO_DUE_X",             
                            "STK600_RCUC3L3",           
                            "SAM4L_EK",                    
                            "STK600_MEGA_RF",             
                            "XMEGA_C3_XPLAINED",         
                            "STK600_RC032X",           
                            "SAM4S_EK2",                   
                            "XMEGA_E5_XPLAINED",     
                            "SAM4E_EK",            
                            "ATMEGA256RFR2_XPLAINED_PRO",
                            "SAM4S_XPLAINED_PRO",   
                            "SAM4L_XPLAINED_PRO",   
                            "ATMEGA256RFR2_ZIGBIT",       
                            "XMEGA_RF233_ZIGBIT",       
                            "XMEGA_RF212B_ZIGBIT",      
                            "SAM4S_WPIR_RD",      
                            "SAMD20_XPLAINED_PRO",        
                            "SAM4L8_XPLAINED_PRO",       
                            "SAM4N_XPLAINED_PRO",          
                            "XMEGA_A3_REB_CBB",         
                            "ATMEGARFX_RCB",         
                            "SAM4C_EK",             
            				"RCB256RFR2_XPRO",      
		                    "SAMG53_XPLAINED_PRO",    
                            "SAM4CP16BMB",            
                            "SAM4E_XPLAINED_PRO",   
                            "Invalid_Board",            
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",            
                            "Invalid_Board",
                            "Invalid_Board",           
                            "Invalid_Board",            
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",            
                            "Invalid_Board",            
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",            
                            "Invalid_Board",            
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",            
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "Invalid_Board",           
                            "SIMULATOR_XMEGA_A1",    
                            "AVR_SIMULATOR_UC3",   
                            "USER_BOARD",               
                            "DUMMY_BOARD" };

        /// <summary>
        /// Whether the port is open as the rest of the window sees it. COM_OPEN changes it only
        /// after Open returns, and COM_CLOSE only after a real Close, so a failed Open leaves it at
        /// COM_CLOSE and Connect_Click skips the handshake.
        /// </summary>
        private static serial_port_state com_port_status = serial_port_state.COM_CLOSE;

        /// <summary>
        /// True from the moment wireshark_start creates the pipe until wireshark_close,
        /// Connect_Wireshark_Click or close_sniffer_interface clears it. start_Click launches a
        /// fresh Wireshark session whenever it is false, and both teardown paths do nothing while
        /// it is false.
        /// </summary>
        private static bool wireshark_pipe_status = false;

        /// <summary>
        /// Raised by gtimer_start and cleared by the first gtimer tick; volatile because the tick
        /// runs on a timer thread while the flag may be read elsewhere.
        /// </summary>
        private volatile bool gtimer_running = false;

        /// <summary>
        /// Board code from the last GET_SNIFFER_BOARD_INFO reply. It is written on the serial
        /// thread and read on the UI thread once timeout_handle has been signalled; COM_CLOSE
        /// resets it.
        /// </summary>
        private static board_type connected_sniffer_board = board_type.Invalid_Board1;
        /// <summary>
        /// State of the receive framing machine in Serial_Protocol_Parser. It and the three fields
        /// below are static and survive between DataReceived events, so a frame whose bytes arrive
        /// in two separate reads is still assembled whole.
        /// </summary>
        private static serial_rxd_state serial_rx_state = serial_rxd_state.SOT;
        /// <summary>
        /// The frame being assembled: index 0 holds the length byte and the frame body follows from
        /// index 1. sniffer_protocol_parser reads the command at index 2 and the status or value at
        /// index 3.
        /// </summary>
        private static byte[] serial_rx_state_buf = new byte[5000];
        /// <summary>
        /// Body bytes still expected for the frame in progress; it counts down from the length byte
        /// to zero, at which point the machine waits for the end byte.
        /// </summary>
        private static int serial_rx_state_len = 0;
        /// <summary>
        /// Next write position in serial_rx_state_buf; it returns to zero whenever the machine goes
        /// back to SOT, so each frame starts at index 0.
        /// </summary>
        private static int serial_rx_state_index = 0;
        /// <summary>
        /// Rates offered in the baud-rate box, added in this order, so the box's SelectedIndex
        /// indexes this array directly in COM_UPDATE and baudrate_selection.
        /// </summary>
        int[] baudRates = new int[] { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };
        /// <summary>
        /// Firmware versions accepted without a warning, in hundredths of a version. The
        /// constructor sets the first entry to 200 and the others to uint.MaxValue.
        /// </summary>
        private static uint[] sniffer_firmware_ver = new uint[5];
        /// <summary>
        /// Version from the last firmware reply, in hundredths: 200 is shown as 02.00. Zero means
        /// the reply itself carried zero, and get_firmware_ver then leaves the labels unchanged.
        /// </summary>
        private static uint connected_sniffer_firmware_ver = 0;

        /// <summary>
        /// Raw radio code from the GET_RADIO_TYPE reply, looked up by get_radio_type.
        /// com_list_SelectionChanged clears it to 0 when a different port is chosen.
        /// </summary>
        private static byte radio_type = 0;
        /// <summary>
        /// Raw firmware radio code from the GET_FW_RADIO reply; also cleared to 0 on a port change,
        /// so a reply that has not arrived yet leaves it at that value.
        /// </summary>
        private static byte fw_radio_type = 0;
        /// <summary>
        /// Codes the GET_RADIO_TYPE reply is matched against, searched linearly by get_radio_type;
        /// an unlisted code produces the unsupported-radio message.
        /// </summary>
        private static byte[] teltarex_radio_type = new byte[] { 7, 50, 51, 2, 3, 10, 11, 131, 148 };
        /// <summary>
        /// Codes the GET_FW_RADIO reply is matched against; an unlisted code produces the
        /// unknown-firmware message.
        /// </summary>
        private static byte[] fw_teltarex_radio_type = new byte[] { 33, 34, 1, 2, 17, 18, 19, 81, 83 };
        /// <summary>
        /// Capture state as last confirmed by the sniffer. The parser writes it on the serial
        /// thread when a start, stop, pause or resume reply carries status 1, and the UI thread
        /// reads it right after timeout_handle is signalled, hence volatile. It starts as
        /// DISCONNECT, and COM_CLOSE puts it back there.
        /// </summary>
        private static volatile sniffer_commands sniffer_capture_state = sniffer_commands.DISCONNECT;
        /// <summary>
        /// Count of data frames passed to wireshark_write_data; nothing in this class resets it.
        /// </summary>
        private static uint sniffer_rxd_data = 0;
        /// <summary>
        /// Running total of frames the sniffer's counter shows as skipped; a confirmed start resets
        /// it to zero.
        /// </summary>
        private static uint sniffer_missed_packet_count = 0;
        /// <summary>
        /// Frame counter of the last data frame, the baseline for gap detection. A confirmed start
        /// resets it to 0, so the first frame is expected to carry counter 1.
        /// </summary>
        private static uint previous_captured_count = 0;

        /// <summary>
        /// General-purpose timer that gtimer_start and gtimer_elapsed use as a single timeout flag.
        /// </summary>
        private static System.Timers.Timer gtimer = new System.Timers.Timer();
        /// <summary>
        /// Base of the pcap timestamps. Its Kind is Unspecified, and DateTime.Subtract compares
        /// ticks only, so UTC now minus this value gives whole and fractional seconds since that
        /// instant.
        /// </summary>
        private DateTime pcap_wireshark_old_start_time = new DateTime(1970, 1, 1, 0, 0, 0);

        /// <summary>
        /// Ticks every 200 ms while a capture runs or has been resumed, refreshing the elapsed-time
        /// label from stopWatch.
        /// </summary>
        private static System.Timers.Timer capture_timer = new System.Timers.Timer();
        /// <summary>
        /// Measures the time shown during capture. capture_timer_start resets it, so after a resume
        /// the display counts from zero again.
        /// </summary>
        System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();

        /// <summary>
        /// Wall-clock time of the last confirmed capture start, set by the parser when a start
        /// reply with status 1 arrives.
        /// </summary>
        private DateTime capture_start_time;

        /*
         *  Wait for specified timeout. Should be much shorter for sniffer
         *  protocol in which there are no reaction on host commands.
         *  But even in capture mode, where sniffer can easily flood host
         *  with packets, there should be no collisions on status messages.
         */
        int APP_TIMEOUT_LONG = 3000;
        /// <summary>
        /// Per-attempt wait for the three-try channel, channel page and capture start requests, so
        /// each of them gives up after roughly 900 ms of silence.
        /// </summary>
        int APP_TIMEOUT_SHORT = 300;
        int APP_TIMEOUT_VERY_LONG = (60 * 1000);

        /// <summary>
        /// Durations in milliseconds in the form gtimer_start takes: 10 seconds, 60 seconds and 300
        /// ms.
        /// </summary>
        uint app_timer_10x_duration = 10000;
        uint app_timer_60x_duration = 60000;
        uint app_timer_1x_retry_duration = 300;

        /// <summary>
        /// Hand-off between the two threads. Each request method resets it and waits on the UI
        /// thread, and sniffer_protocol_parser sets it on the serial thread once the matching reply
        /// is parsed. As an AutoResetEvent, one Set releases a single wait and then clears itself,
        /// so one reply cannot satisfy two waits.
        /// </summary>
        AutoResetEvent timeout_handle = new AutoResetEvent(false);
        AutoResetEvent event_sync_handle = new AutoResetEvent(false);

        /// <summary>
        /// Builds the window in its disconnected state: fills the baud list, picks and prepares the
        /// first serial port, shows the first-use guidance and disables every capture control until
        /// a connection succeeds.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();

            // Closed, not Closing, is used, so MainWindow_Closing runs after the window is gone
            // and cannot cancel the close.
            this.Closed += new System.EventHandler(MainWindow_Closing);

            // Adds every rate as text and selects 115200, which sits at index 4 of baudRates, as
            // the default.
            for (int i = 0; i < baudRates.Length; i++)
            {
                baudrate.Items.Add(baudRates[i].ToString());

                if (baudRates[i] == 115200)
                {
                    baudrate.SelectedIndex = i;
                }
            }

            // COM_SCAN lists the ports and selects the first; COM_UPDATE then builds com_port for
            // that port at the selected rate, so Connect can open it straight away. COM_UPDATE
            // reads baudrate.SelectedIndex, so the default rate has to be chosen above first.
            serial_port_handler(serial_port_state.COM_SCAN);
            serial_port_handler(serial_port_state.COM_UPDATE);

            // The guide box shows instructions only; the caret stays visible so its text can still
            // be selected and scrolled.
            teltarex_sniffer_guide.IsReadOnly = true;
            teltarex_sniffer_guide.IsReadOnlyCaretVisible = true;

            // The dropped-packet and data-rate widgets start hidden; the parser and
            // wireshark_write_data still update packets_dropped_count during capture.
            packets_dropped.Visibility = Visibility.Hidden;
            packets_dropped_count.Visibility = Visibility.Hidden;
            data_rate_label.Visibility = Visibility.Hidden;
            data_rate.Visibility = Visibility.Hidden;
            // Only the first entry is a real version, 200 shown as v02.00. A firmware reply is one
            // byte, so it can never equal the uint.MaxValue entries and 200 is the only version
            // that passes without a warning.
            sniffer_firmware_ver[0] = 200;
            sniffer_firmware_ver[1] = uint.MaxValue;
            sniffer_firmware_ver[2] = uint.MaxValue;
            sniffer_firmware_ver[3] = uint.MaxValue;
            sniffer_firmware_ver[4] = uint.MaxValue;

            teltarex_sniffer_guide.Text = "Click the Sniffer Firmware Button, then program the sniffer Hardware with respective hex image. Select the Teltarex Sniffer COM Port. This will includes all the Com Port which is available in the System. So Selection of COM Port is done with care.";

            // Capture controls stay off until transceiver_features fills the channel lists after a
            // successful connect.
            channel.IsEnabled = false;
            channel_page.IsEnabled = false;
            data_rate.IsEnabled = false;
            start.IsEnabled = false;
            stop.IsEnabled = false;
            save.IsEnabled = false;
            pause.IsEnabled = false;
        }


        /// <summary>
        /// Toggles the connection. When the port is closed it opens it and runs the handshake in a
        /// fixed order: board info, radio type, transceiver_features, firmware version.
        /// transceiver_features needs the name get_radio_type puts in Radio_Type, and
        /// get_firmware_ver lists the channel pages transceiver_features filled. The port stays
        /// open only when every step succeeds; any timeout falls through to close it again. When
        /// the port is already open the button disconnects.
        /// </summary>
        private void Connect_Click(object sender, RoutedEventArgs e)
        {
            bool ret = false;

            // SelectedIndex -1 means the port list has nothing selected, so there is no port to
            // open.
            if (com_list.SelectedIndex == -1)
            {
                MessageBox.Show("Select the Sniffer Port", "Info: Sniffer Port Not Selected", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else if (serial_port_state.COM_CLOSE == com_port_status)
            {
                serial_port_handler(serial_port_state.COM_OPEN);

                // COM_OPEN leaves com_port_status at COM_CLOSE when Open throws, so the handshake
                // only runs on a port that actually opened.
                if (com_port_status == serial_port_state.COM_OPEN)
                {
                    // Sniffer connected, check for firmware version

                    ret = get_board_info();
                    if (ret == true)
                    {
                        ret = get_radio_type();

                        if (ret == true)
                        {
                            // transceiver_features returns nothing; a radio missing from xml_trx
                            // shows its own message but does not stop the handshake.
                            transceiver_features();
                            ret = get_firmware_ver();
                            if (ret == true)
                            {
                                // All three requests answered: the port stays open and the lists
                                // set up by transceiver_features remain usable.
                                return;
                            }
                        }
                    }
                    // A request timed out. If the state still says START_CAPTURE, the sniffer is
                    // told to stop and Wireshark is shut down before the port is closed.
                    if (sniffer_capture_state == sniffer_commands.START_CAPTURE)
                    {
                        send_stop_capture();
                        wireshark_close();
                    }
                    serial_port_handler(serial_port_state.COM_CLOSE);
                }
            }
            else
            {
                // Pause and resume also leave the sniffer streaming state open, so it is stopped before the
                // port is closed.
                if (sniffer_capture_state == sniffer_commands.START_CAPTURE || sniffer_capture_state == sniffer_commands.PAUSE_CAPTURE || sniffer_capture_state == sniffer_commands.RESUME_CAPTURE)
                {
                    send_stop_capture();
                    wireshark_close();
                }
                serial_port_handler(serial_port_state.COM_CLOSE);
            }
        }

        /// <summary>
        /// Choosing another port forgets the previous radio codes, clears the channel lists and
        /// disables Start, then refreshes the port list and rebuilds com_port for the selected port
        /// through COM_UPDATE.
        /// </summary>
        private void com_list_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            radio_type = 0;
            fw_radio_type = 0;
            channel.ItemsSource = null;
            channel_page.ItemsSource = null;
            data_rate.ItemsSource = null;
            teltarex_sniffer_guide.Text = "Press \"Connect\" button to establish the connection. Once the connection established, it will show up the firmware version and connected teltarex board information. etc";
            start.IsEnabled = false;

            string[] serialPorts = SerialPort.GetPortNames();
            com_list.ItemsSource = serialPorts;

            serial_port_handler(serial_port_state.COM_UPDATE);
        }

        /* Sends a sniffer-style protocol message (0x01, length, 0x02, payload, 0x04)
         * in a buffer of up to 255 bytes via the serial port.
         *
         * NOTE: This function does not track the acknowledge from receiving end.
         */
        private void sniffer_send_data(byte len, byte[] sni)
        {
            // Example: SET_CHANNEL with channel 11 is len 2, giving the bytes 0x01, 0x03, 0x02,
            // the command, 11, 0x04, and txLen ends at 6. len plus the four framing bytes must fit
            // in the 255-byte buffer.
            byte txLen = 0;
            byte[] txBuffer = new byte[255];

            txBuffer[txLen++] = 0x01;
            // The length byte is len + 1 because it also counts the 0x02 marker;
            // Serial_Protocol_Parser on the receiving side reads exactly that many bytes before it
            // expects 0x04.
            txBuffer[txLen++] = (byte)(len + 1);
            txBuffer[txLen++] = 0x02;
            for (byte i = 0; i < len; i++)
                txBuffer[txLen++] = sni[i];
            txBuffer[txLen++] = 0x04;

            /* Send the message to destination via serial port */
            Serial_Send_Bytes(txBuffer, txLen);
        }

        /// <summary>
        /// Collects port names for devices under one USB vendor ID with either of two product IDs
        /// by running ComPortNames twice; the first list is extended in place and returned, so
        /// duplicates are not removed.
        /// </summary>
        List<String> teltarex_comports()
        {
            List<String> idkeys1 = ComPortNames("03EB", "214B");

            List<String> idkeys2 = ComPortNames("03EB", "214A");

            idkeys1.AddRange(idkeys2);
            return idkeys1;
        }

        /// <summary>
        /// Single entry point for every change to com_port: list the system's port names, open,
        /// close, or rebuild the port object. Every branch touches window controls, so it has to be
        /// called on the UI thread.
        /// </summary>
        private void serial_port_handler(serial_port_state port_state)
        {
            switch (port_state)
            {
                case serial_port_state.COM_SCAN:
                    // COM_SCAN replaces the list with the system's current port names and selects
                    // the first one.
                    String[] serialPorts = SerialPort.GetPortNames();
                    com_list.ItemsSource = serialPorts;
                    com_list.SelectedIndex = 0;
                    break;
                case serial_port_state.COM_OPEN:
                    // Only a port that exists and is not yet open is opened; otherwise this case
                    // does nothing and com_port_status keeps its value. The controls are switched
                    // to their connected look before Open so that the catch can switch them back.
                    if ((com_port != null) && !com_port.IsOpen)
                    {
                        Connect.Content = "Disconnect";
                        Connect.ToolTip = "Press to disconnect the sniffer";
                        com_list.IsEnabled = false;
                        Scan_Port.IsEnabled = false;
                        baudrate.IsEnabled = false;

                        try
                        {
                            // The receive handler is attached before Open, so bytes that arrive as
                            // soon as the port opens reach the parser.
                            com_port.DataReceived += new SerialDataReceivedEventHandler(DataReceivedHandler);
                            com_port.Open();
                            // Set only after Open returns; Connect_Click checks exactly this value
                            // to decide whether to run the handshake.
                            com_port_status = port_state;
                        }
                        catch (Exception error)
                        {
                            // The port is in use or unavailable: com_port_status stays COM_CLOSE
                            // and the controls return to their disconnected state.
                            Connect.Content = "Connect";
                            Connect.ToolTip = "Press to connect the selected sniffer";
                            com_list.IsEnabled = true;
                            Scan_Port.IsEnabled = true;
                            baudrate.IsEnabled = true;
                            MessageBox.Show(error.Message, "Sniffer Port Open Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                        }

                        com_port.DtrEnable = true;

                        // SerialPort throws InvalidOperationException when RtsEnable is set while
                        // RequestToSend handshaking owns the RTS line, so RTS is asserted only for
                        // the two modes that leave it free.
                        if (com_port.Handshake == Handshake.None || com_port.Handshake == Handshake.XOnXOff)
                        {
                            com_port.RtsEnable = true;
                        }
                    }
                    break;
                case serial_port_state.COM_CLOSE:
                    // Closes the port and resets the whole window to its disconnected state only
                    // when the port is actually open. The finally block disposes com_port in every
                    // case, so COM_UPDATE must build a new port before the next COM_OPEN.
                    try
                    {
                        if (com_port.IsOpen)
                        {
                            // Discard any pending transmission bytes on the port
                            com_port.DiscardOutBuffer();
                            com_port.Close();
                            com_list.IsEnabled = true;
                            Scan_Port.IsEnabled = true;
                            baudrate.IsEnabled = true;
                            Connect.Content = "Connect";
                            Connect.ToolTip = "Press to connect the selected sniffer";
                            Board_Info.Content = "Board info unavailable";
                            Fw_Ver.Content = "--------------";
                            com_port_status = serial_port_state.COM_CLOSE;
                            connected_sniffer_board = board_type.Invalid_Board1;
                            Radio_Type.Content = "Radio is not connected";
                            teltarex_sniffer_guide.Text = "Click the Sniffer Firmware Button, then program the sniffer Hardware with respective hex image. Select the Teltarex Sniffer COM Port. This will includes all the Com Port which is available in the System. So Selection of COM Port is done with care.";
                            channel.IsEnabled = false;
                            channel_page.IsEnabled = false;
                            data_rate.IsEnabled = false;
                            start.IsEnabled = false;
                            stop.IsEnabled = false;
                            save.IsEnabled = false;
                            pause.IsEnabled = false;
                            // Returning to DISCONNECT makes the next Start launch a new Wireshark
                            // session through start_Click.
                            sniffer_capture_state = sniffer_commands.DISCONNECT;

                        }
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    finally
                    {
                        com_port.Dispose();
                    }
                    break;
                case serial_port_state.COM_ERROR:
                    break;
                case serial_port_state.COM_UPDATE:
                    // With an empty port list nothing is rebuilt and com_port keeps its previous
                    // object.
                    if (com_list.Items.Count == 0) break;

                    String serial_port = (com_list.SelectedItem != null) ? com_list.SelectedItem.ToString() : null;

                    if (serial_port == null)
                    {
                        MessageBox.Show("Select the serial port", "Port unavailable", MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    }

                    // baudrate.SelectedIndex maps straight into baudRates because the constructor
                    // added the rates in order; the new port uses 8 data bits, no parity, one stop
                    // bit and no handshaking.
                    int COM_BAUDRATE = baudRates[baudrate.SelectedIndex];
                    com_port = new SerialPort(serial_port, COM_BAUDRATE, Parity.None, 8, StopBits.One);
                    com_port.Handshake = Handshake.None;
                    break;
            }
        }

        /// <summary>
        /// Disposes the serial port if one exists; IO errors from a port whose device has gone away
        /// are ignored.
        /// </summary>
        public void Dispose()
        {
            if (com_port != null)
            {
                try
                {
                    com_port.Dispose();
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        /// <summary>
        /// Runs on a SerialPort worker thread, not the UI thread, whenever bytes arrive. It reads
        /// whatever is buffered at that moment into a 25000-byte array and feeds the bytes to
        /// Serial_Protocol_Parser, which keeps its framing state between calls. Everything the
        /// parser triggers, including pcap writes and timeout_handle signals, therefore also runs
        /// on this thread.
        /// </summary>
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            byte[] receBytes = new byte[25000];
            int recvBytesCount = 0;
            SerialPort sp = (SerialPort)sender;

            recvBytesCount += sp.Read(receBytes, recvBytesCount, com_port.BytesToRead);
            Serial_Protocol_Parser(ref receBytes, ref recvBytesCount);
        }

        /* Sends a set of bytes over serial port.
        * Function assumes that transmit buffer has enough space for all the bytes specifed.
        */
        public void Serial_Send_Bytes(byte[] bytesToSend, byte tx_len)
        {
            try
            {
                com_port.Write(bytesToSend, 0, tx_len);
            }
            // A closed or lost port sends nothing, so the waiting caller reports its connection
            // timeout.
            catch (System.InvalidOperationException)
            {
            }
            catch (System.IO.IOException)
            {
            }
        }
        /** @brief Incoming data parser
        *
        *  Parses incoming data from serial port, controlling packet
        *  flow borders. If complete packet is received (i.e. 0x04 in stream
        *  after 0x01 most recent 0x01) -- forward it to protocol parser.
        */
        private void Serial_Protocol_Parser(ref byte[] receBytes, ref int recvBytesCount)
        {
            int i = 0;

            // i walks the array while recvBytesCount counts down to zero; both arrive by ref, so
            // the caller's count is zero when this returns.
            while (recvBytesCount != 0)
            {
                switch (serial_rx_state)
                {
                    case serial_rxd_state.SOT:
                        if (receBytes[i] == 0x01)
                        {
                            serial_rx_state = serial_rxd_state.LEN;
                        }
                        break;

                    case serial_rxd_state.LEN:
                        serial_rx_state_len = receBytes[i];
                        // A zero length has no body, so the machine goes straight back to waiting
                        // for 0x01 and expects no end byte.
                        if (serial_rx_state_len == 0)
                        {
                            serial_rx_state = serial_rxd_state.SOT;
                            serial_rx_state_index = 0;
                        }
                        else
                        {
                            serial_rx_state = serial_rxd_state.DATA;
                            // The length byte itself is stored at index 0, so the body begins at
                            // index 1 and the command lands at index 2.
                            serial_rx_state_buf[serial_rx_state_index++] = receBytes[i];
                        }
                        break;

                    case serial_rxd_state.DATA:
                        serial_rx_state_buf[serial_rx_state_index++] = receBytes[i];
                        serial_rx_state_len -= 1;

                        if (serial_rx_state_len == 0)
                        {
                            serial_rx_state = serial_rxd_state.EOT;
                        }
                        break;

                    case serial_rxd_state.EOT:
                        if (receBytes[i] == 0x04)
                        {
                            // The frame is dispatched synchronously on the serial thread before
                            // the next received byte is examined.
                            sniffer_protocol_parser();
                            serial_rx_state = serial_rxd_state.SOT;
                            serial_rx_state_index = 0;
                        }
                        else
                        {
                            /* No EOT marker -- error -- restart packet parsing */
                            serial_rx_state = serial_rxd_state.SOT;
                            serial_rx_state_index = 0;
                        }
                        break;

                    default:
                        /* No packet in progress -- restart packet parsing */
                        serial_rx_state = serial_rxd_state.SOT;
                        serial_rx_state_index = 0;
                        break;
                }

                i += 1;
                recvBytesCount--;
            }
        }

        /// <summary>
        /// Asks for the board code, waits up to APP_TIMEOUT_LONG (3000 ms) for the parser to store
        /// it in connected_sniffer_board, and shows the board's name. An unknown code still counts
        /// as success; only a timeout returns false.
        /// </summary>
        private bool get_board_info()
        {
            byte[] sni = new byte[255];

            sni[0] = (byte)sniffer_commands.GET_SNIFFER_BOARD_INFO;
            sniffer_send_data(1, sni);
            timeout_handle.Reset();

            if (timeout_handle.WaitOne(APP_TIMEOUT_LONG))
            {
                // Codes above 100 would index past the last of the 101 names, so they show entry
                // 0: code 5 shows entry 5, code 150 shows entry 0.
                if (!((byte)connected_sniffer_board > 100))
                {
                    Board_Info.Content = board_names[(byte)connected_sniffer_board];
                }
                else
                {
                    Board_Info.Content = board_names[0];
                }
                return true;
            }
            else
            {
                MessageBox.Show("Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Starts gtimer with the given interval in milliseconds and raises gtimer_running until
        /// the first tick.
        /// </summary>
        private void gtimer_start(uint mstime)
        {
            gtimer.AutoReset = true;
            gtimer.Interval = mstime;
            gtimer.Elapsed += new ElapsedEventHandler(gtimer_elapsed);
            gtimer.Enabled = true;
            gtimer_running = true;
        }

        /// <summary>
        /// The first tick clears the flag and stops the timer, so despite AutoReset the timer acts
        /// as a single timeout.
        /// </summary>
        private void gtimer_elapsed(object sender, ElapsedEventArgs e)
        {
            gtimer_running = false;
            gtimer.Stop();
            gtimer.Enabled = false;
        }

        /// <summary>
        /// Starts the 200 ms display timer and restarts stopWatch from zero. The parser calls it on
        /// the serial thread for both start and resume replies, so a resumed capture shows the time
        /// since the resume, not since the first start.
        /// </summary>
        private void capture_timer_start()
        {
            capture_timer.AutoReset = true;
            capture_timer.Interval = 200;
            capture_timer.Elapsed += new ElapsedEventHandler(capture_timer_elapsed);
            capture_timer.Enabled = true;
            stopWatch.Reset();
            stopWatch.Start();
        }

        /// <summary>
        /// Stops the display ticks and freezes stopWatch; called for stop and pause replies, so the
        /// label keeps its last value.
        /// </summary>
        private void capture_timer_stop()
        {
            capture_timer.Stop();
            capture_timer.Enabled = false;
            stopWatch.Stop();
        }

        /// <summary>
        /// Runs on a timer thread, so the label update is posted through the Dispatcher. The format
        /// is hours:minutes:seconds.hundredths: 1 h 2 min 3.456 s shows as 01:02:03.45.
        /// TimeSpan.Hours is the hours component only, so the hour field wraps after 24 hours.
        /// </summary>
        private void capture_timer_elapsed(object sender, ElapsedEventArgs e)
        {
            TimeSpan ts = stopWatch.Elapsed;

            // Format and display the TimeSpan value.
            string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

            this.Dispatcher.BeginInvoke(
                (Action)(() =>
                {
                    capture_elapsed_timer.Content = elapsedTime;
                }));
        }

        /// <summary>
        /// Requests the firmware version and, once the parser has stored it, shows it from
        /// hundredths (200 becomes 02.00) and rewrites the guide with one line per channel page and
        /// its data rate. It must run after transceiver_features, which fills the two lists it
        /// prints. An incompatible version still returns true because the parser has already warned
        /// about it; only a timeout returns false.
        /// </summary>
        private bool get_firmware_ver()
        {
            byte[] sni = new byte[255];
            float sniffer_firmware_version;

            sni[0] = (byte)sniffer_commands.GET_SNIFFER_FIRMWARE_VER;
            sniffer_send_data(1, sni);
            timeout_handle.Reset();

            if (timeout_handle.WaitOne(APP_TIMEOUT_LONG))
            {
                // Zero means the reply itself carried zero; the version label and guide are then
                // left as they were.
                if (connected_sniffer_firmware_ver != 0)
                {
                    sniffer_firmware_version = (float)(connected_sniffer_firmware_ver / 100.0);
                    Fw_Ver.Content = sniffer_firmware_version.ToString("00.00");
                    teltarex_sniffer_guide.Text = "Channel's and Channel Page(Data Rate) will be shown as per the Connected Radio capability, Select the channel and channel page(Data Rate).\r";
                    // Reads data_rate.Items at the same index as channel_page.Items, relying on
                    // transceiver_features having filled both lists in matching order.
                    if (channel_page.Items.Count != 0)
                    {
                        for (int i = 0; i < channel_page.Items.Count; i++)
                        {
                            teltarex_sniffer_guide.Text += "\rChannel page:";
                            teltarex_sniffer_guide.Text += channel_page.Items[i].ToString();
                            teltarex_sniffer_guide.Text += " --- Data rate:";
                            teltarex_sniffer_guide.Text += data_rate.Items[i].ToString();
                        }
                    }
                    teltarex_sniffer_guide.Text += "\r\rSniffer will capture the packets on selected channels with selected data rate. If data rate is different then packets needs to be captured, sniffer will not detect the packets. So refer the connected sniffer's Radio data sheet for more detail";
                }
                return true;
            }
            else
            {
                MessageBox.Show("Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Walks HKLM\SYSTEM\CurrentControlSet\Enum three levels deep: enumerator keys, device keys
        /// whose names begin with VID_&lt;VID&gt;, any one character, then PID_&lt;PID&gt; (case
        /// ignored), and each device instance. From an instance's LocationInformation it takes the
        /// four characters after the first '#', drops leading zeros and prefixes COM. Example:
        /// "Port_#0003.Hub_#0001" gives "0003", then "3", then "COM3"; "#0000" trims to empty and
        /// adds nothing.
        /// </summary>
        private static List<string> ComPortNames(String VID, String PID)
        {
            String pattern = String.Format("^VID_{0}.PID_{1}", VID, PID);
            Regex _rx = new Regex(pattern, RegexOptions.IgnoreCase);
            List<string> comports = new List<string>();

            RegistryKey rk1 = Registry.LocalMachine;
            RegistryKey rk2 = rk1.OpenSubKey("SYSTEM\\CurrentControlSet\\Enum");

            foreach (String s3 in rk2.GetSubKeyNames())
            {
                RegistryKey rk3 = rk2.OpenSubKey(s3);
                foreach (String s in rk3.GetSubKeyNames())
                {
                    if (_rx.Match(s).Success)
                    {
                        RegistryKey rk4 = rk3.OpenSubKey(s);
                        foreach (String ss in rk4.GetSubKeyNames())
                        {
                            RegistryKey rk5 = rk4.OpenSubKey(ss);
                            string location = (string)rk5.GetValue("LocationInformation");
                            if (location != String.Empty)
                            {
                                // The argument is a string, so the numeric format in "COM{0:####}"
                                // has no effect and the trimmed text is appended as it is.
                                string port_name = location.Substring(location.IndexOf('#') + 1, 4).TrimStart('0');
                                if (port_name != String.Empty)
                                    comports.Add(string.Format("COM{0:####}", port_name));
                            }
                        }
                    }
                }
            }
            return comports;
        }

        /// <summary>
        /// Asks for the connected radio code, maps it to a name, then asks which radio the firmware
        /// was built for and compares the two. Whenever a reply arrived it returns true, even for
        /// an unknown or mismatched radio, since those cases only show a message; only a timeout
        /// returns false and makes Connect_Click close the port.
        /// </summary>
        private bool get_radio_type()
        {
            byte[] sni = new byte[255];
            // teltarex_radio_type and radio are parallel arrays of nine entries, as are
            // fw_teltarex_radio_type and fw_radio. The same index names the radio in both arrays
            // of a pair.
            int no_radios = radio.Length;
            sni[0] = (byte)sniffer_commands.GET_RADIO_TYPE;
            sniffer_send_data(1, sni);
            timeout_handle.Reset();

            if (timeout_handle.WaitOne(APP_TIMEOUT_LONG))
            {
                // Linear search; the else-if on the last index turns "no match anywhere in the
                // table" into the unsupported-radio message. That text matches no Transcevier
                // name, so transceiver_features then shows its database message too. Example: a
                // code equal to teltarex_radio_type[4] stops the loop at i = 4 and shows radio[4].
                for (byte i = 0; i < no_radios; i++)
                {
                    if (teltarex_radio_type[i] == radio_type)
                    {
                        Radio_Type.Content = radio[i];
                        sni[0] = (byte)sniffer_commands.GET_FW_RADIO;
                        sniffer_send_data(1, sni);
                        // The firmware-radio reply is not awaited on timeout_handle; the 200 ms
                        // sleep gives the serial thread time to store fw_radio_type before the
                        // table below is searched, and the signal the reply leaves set is cleared
                        // by the next request's Reset.
                        System.Threading.Thread.Sleep(200);
                        for (byte j = 0; j < no_radios; j++)
                        {
                            if (fw_teltarex_radio_type[j] == fw_radio_type)
                            {
                                // Compares the name shown for the connected radio with the name
                                // the firmware targets; where two firmware codes map to the same
                                // name, either one matches it.
                                if (Radio_Type.Content != fw_radio[j])
                                {
                                    MessageBox.Show("Firmware build with radio type:" + fw_radio[j] + ", but connected radio type:" + radio[i] + " change the Firmware/Radio Interface", "Incompatible Firmware/Radio Interface", MessageBoxButton.OK, MessageBoxImage.Error);
                                }
                                break;
                            }
                            else if (j == no_radios - 1)
                            {
                                MessageBox.Show("Firmware build with unknown radio type. Disconnect and change the firmware/check the connections and power", "Unknown Radio Type build with Firmware", MessageBoxButton.OK, MessageBoxImage.Error);
                            }
                        }
                        break;
                    }
                    else if (i == no_radios - 1)
                    {
                        Radio_Type.Content = "Unsupported radio type";
                        MessageBox.Show("Unsupported radio type:" + radio_type.ToString() + " is identified. Please check the connection, power and try again", "Unsupported Radio Type", MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }
                return true;
            }
            else
            {
                MessageBox.Show("Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Fills the channel, channel page and data rate lists for the radio named in Radio_Type by
        /// scanning xml_trx with a forward-only XmlReader, then enables them. The outer loop jumps
        /// from one Transcevier element to the next until its Name matches; running out of elements
        /// shows the database message. ReadToFollowing searches onward through the rest of the
        /// document, so each later lookup takes the first such element after the current position,
        /// which lies inside the matched entry when that entry has one.
        /// </summary>
        private void transceiver_features()
        {
            int ch_min, ch_max;
            int page_len = 0;
            int i = 0;
            // The lookup key is the text that get_radio_type put in Radio_Type. It must equal a
            // Transcevier Name attribute in xml_trx exactly, or the error message below is shown.
            string radio_name = (string)(Radio_Type.Content);
            List<string> channels = new List<string>();
            List<string> channelpages = new List<string>();
            List<string> datarates = new List<string>();
            XmlReader reader = XmlReader.Create(new StringReader(this.xml_trx));
            try
            {
                while (true)
                {
                    if (reader.ReadToFollowing("Transcevier"))
                    {
                        i++;
                        // The reader moves onto the Name attribute; the following ReadToFollowing
                        // calls resume their search from there.
                        reader.MoveToAttribute("Name");
                        if (reader.Value == radio_name)
                        {
                            if (reader.ReadToFollowing("CHANNEL"))
                            {
                                reader.MoveToAttribute("Min");
                                ch_min = reader.ReadContentAsInt();
                                reader.MoveToAttribute("Max");
                                ch_max = reader.ReadContentAsInt();
                                // Min and Max are both inclusive: Min 11 and Max 26 give the 16
                                // entries "11" to "26", while Min 0 and Max 10 give 11 entries.
                                for (int ch = ch_min; ch < ch_max + 1; ch++)
                                {
                                    channels.Add(ch.ToString());
                                }
                                channel.ItemsSource = channels;
                                channel.SelectedIndex = 0;
                            }
                            if (reader.ReadToFollowing("CHANNELPAGE"))
                            {
                                if (reader.MoveToAttribute("Values"))
                                {
                                    // Values "0,2,16,17" becomes four page entries, and page_len =
                                    // 4 tells the loop below how many PAGE elements to read.
                                    string[] allValues = reader.Value.Split(',');
                                    channelpages.AddRange(allValues);
                                    page_len = allValues.Length;
                                }
                                channel_page.ItemsSource = channelpages;
                                channel_page.SelectedIndex = 0;
                            }
                            // Reads the next page_len PAGE elements and keeps each DataRate, so
                            // datarates[k] belongs to channelpages[k]; for the four pages above
                            // this gives 250kbps, 500kbps, 1Mbps and 2Mbps. The channel_page and
                            // data_rate selection handlers depend on this pairing when they copy
                            // indices between the two lists.
                            for (int j = 0; j < page_len; j++)
                            {
                                if (reader.ReadToFollowing("PAGE"))
                                    if (reader.MoveToAttribute("DataRate"))
                                    {
                                        datarates.Add(reader.Value);
                                    }
                            }
                            data_rate.ItemsSource = datarates;
                            data_rate.SelectedIndex = 0;
                            channel.IsEnabled = true;
                            channel_page.IsEnabled = true;
                            data_rate.IsEnabled = true;
                            // ComboBox.Text holds the selected item's text, so Start is enabled
                            // only when both a channel and a page ended up selected above.
                            if (channel.Text == "" || channel_page.Text == "")
                            {
                                start.IsEnabled = false;
                            }
                            else
                            {
                                start.IsEnabled = true;
                            }
                            break;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Tranceiver type doesn't match in the database. Please check for updates", "Transceiver details not available", MessageBoxButton.OK, MessageBoxImage.Error);
                        break;
                    }
                }
            }
            finally
            {
                // The reader is disposed whether the search matched, ran out of entries or threw.
                if (reader != null) reader.Dispose();
            }
        }

        /// <summary>
        /// Handles one assembled frame on the serial thread: index 2 selects the command and index
        /// 3 carries a status or value. Replies to requests store their value in a field and set
        /// timeout_handle for the method waiting on the UI thread. Control replies (channel, page,
        /// capture state, alive) signal only when the status byte is 1, so any other status lets
        /// the waiting call time out. Data frames go to wireshark_write_data, and anything touching
        /// controls is posted through the Dispatcher, since this thread does not own them.
        /// </summary>
        private void sniffer_protocol_parser()
        {
            uint sniffer_firmware_version;
            int i;
            string fw_in_float;

            switch ((sniffer_commands)serial_rx_state_buf[2])
            {
                case sniffer_commands.SET_CHANNEL:
                    // Only status 1 counts as success; with no success inside 300 ms, set_channel
                    // sends the command again.
                    if (serial_rx_state_buf[3] == 1)
                    {
                        timeout_handle.Set();
                    }
                    break;

                case sniffer_commands.SET_CHANNEL_PAGE:
                    if (serial_rx_state_buf[3] == 1)
                    {
                        timeout_handle.Set();
                    }
                    break;


                case sniffer_commands.GET_SNIFFER_FIRMWARE_VER:
                    // The version is one byte in hundredths, for example 200 for v02.00.
                    sniffer_firmware_version = serial_rx_state_buf[3];
                    connected_sniffer_firmware_ver = 0;
                    // Accepts the version when it equals any entry of the table; with the
                    // constructor's values only 200 matches.
                    for (i = 0; i < sniffer_firmware_ver.Length; i++)
                    {
                        if (sniffer_firmware_version == sniffer_firmware_ver[i])
                        {
                            connected_sniffer_firmware_ver = sniffer_firmware_version;
                            break;
                        }
                    }
                    // An unlisted version is still stored so get_firmware_ver can display it. The
                    // warning is posted to the UI thread rather than shown here, so this thread
                    // goes on to set timeout_handle without waiting for the user to close the box.
                    if (connected_sniffer_firmware_ver == 0)
                    {
                        // A reply of 150, for example, formats as 01.50.
                        fw_in_float = ((float)(sniffer_firmware_version / 100.0)).ToString("00.00");
                        connected_sniffer_firmware_ver = sniffer_firmware_version;
                        this.Dispatcher.BeginInvoke(
                (Action)(() =>
                {
                        MessageBox.Show("Connected Sniffer Firmware version v" + fw_in_float + " is not compatible. Please disconnect and update the firmware manually", "Incompatible Firmware Version", MessageBoxButton.OK, MessageBoxImage.Error);
                }));
                    }
                    timeout_handle.Set();
                    break;

                case sniffer_commands.GET_SNIFFER_BOARD_INFO:
                    // Stored raw; get_board_info checks the range before it indexes board_names.
                    connected_sniffer_board = (board_type)serial_rx_state_buf[3];
                    timeout_handle.Set();
                    break;

                case sniffer_commands.START_CAPTURE:
                    // A confirmed start restarts the elapsed timer, records the start time, zeroes
                    // the dropped and captured counters used for gap detection and posts the
                    // zeroed counts to the labels. The state is written before the signal, so
                    // start_capture sees START_CAPTURE as soon as its wait returns.
                    if (serial_rx_state_buf[3] == 1)
                    {
                        capture_timer_start();
                        sniffer_capture_state = sniffer_commands.START_CAPTURE;
                        capture_start_time = DateTime.Now;
                        sniffer_missed_packet_count = 0;
                        previous_captured_count = 0;
                        this.Dispatcher.BeginInvoke(
                (Action)(() =>
                {
                    packets_dropped_count.Content = sniffer_missed_packet_count.ToString();
                }));
                        this.Dispatcher.BeginInvoke(
                (Action)(() =>
                {
                    packets_captured_count.Content = previous_captured_count.ToString();
                }));

                        timeout_handle.Set();
                    }
                    break;

                case sniffer_commands.STOP_CAPTURE:
                    // Stop freezes the elapsed timer; the state is written before the signal so
                    // send_stop_capture can confirm it.
                    if (serial_rx_state_buf[3] == 1)
                    {
                        capture_timer_stop();
                        sniffer_capture_state = sniffer_commands.STOP_CAPTURE;
                        timeout_handle.Set();
                    }
                    break;
                case sniffer_commands.PAUSE_CAPTURE:
                    if (serial_rx_state_buf[3] == 1)
                    {
                        // Pause freezes the elapsed timer but leaves the frame counters alone, so
                        // gap detection continues across the pause.
                        capture_timer_stop();
                        sniffer_capture_state = sniffer_commands.PAUSE_CAPTURE;
                        timeout_handle.Set();
                    }
                    break;
                case sniffer_commands.RESUME_CAPTURE:
                    if (serial_rx_state_buf[3] == 1)
                    {
                        // Resume restarts stopWatch from zero through capture_timer_start but
                        // keeps the packet counters, so frames the sniffer skipped during the
                        // pause add to the dropped total when capture continues.
                        capture_timer_start();
                        sniffer_capture_state = sniffer_commands.RESUME_CAPTURE;
                        timeout_handle.Set();
                    }
                    break;
                case sniffer_commands.GET_SNIFFER_ALIVE_STATUS:
                    if (serial_rx_state_buf[3] == 1)
                    {
                        timeout_handle.Set();
                    }
                    break;
                case sniffer_commands.SNIFFER_CAPTURE_DATA:
                    byte[] sni_output = new byte[255];
                    // A zero length byte marks an empty frame, which is skipped. Otherwise buf[0]
                    // + 2 bytes, starting with the length byte, are copied into a fresh array that
                    // wireshark_write_data indexes from the length byte onward.
                    if (serial_rx_state_buf[0] != 0)
                    {
                        for (i = 0; i < serial_rx_state_buf[0] + 2; i++)
                        {
                            sni_output[i] = serial_rx_state_buf[i];
                        }
                        wireshark_write_data(sni_output);

                        // Counts the frames passed on to the pcap writer.
                        sniffer_rxd_data++;
                    }

                    break;
                case sniffer_commands.UPDATE_SNIFFER_FIRMWARE:
                    timeout_handle.Set();
                    break;
                case sniffer_commands.GET_FW_RADIO:
                    // Stored for get_radio_type, which reads it after its 200 ms sleep.
                    fw_radio_type = serial_rx_state_buf[3];
                    timeout_handle.Set();
                    break;
                case sniffer_commands.GET_RADIO_TYPE:
                    radio_type = serial_rx_state_buf[3];
                    timeout_handle.Set();
                    break;
                // Unknown commands are ignored; a method waiting for a reply then times out.
                default:
                    break;
            }
        }

        /// <summary>
        /// Rescans the system's port names and selects the first; the port object for a newly
        /// selected port is built by COM_UPDATE, which com_list_SelectionChanged calls.
        /// </summary>
        private void Scan_Port_Click(object sender, RoutedEventArgs e)
        {
            serial_port_handler(serial_port_state.COM_SCAN);

        }

        /// <summary>
        /// Closes the Wireshark session, refusing while a capture is running or resumed. When a
        /// pipe is open it offers to save the temporary capture, kills Wireshark and tears the pipe
        /// down; the flag is cleared first so a later Start creates a new session.
        /// </summary>
        private void Connect_Wireshark_Click(object sender, RoutedEventArgs e)
        {
            if (sniffer_capture_state == sniffer_commands.START_CAPTURE || sniffer_capture_state == sniffer_commands.RESUME_CAPTURE)
            {
                MessageBox.Show("Sniffer capture is in progress either Pause or Stop to close the wireshark", "Sniffer capture in progress", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            else
            {
                if (wireshark_pipe_status == true)
                {
                    wireshark_pipe_status = false;
                    wireshark_file_save();
                    wireshark_process.Kill();
                    wireshark_process.Close();
                    close_sniffer_interface();
                }
            }
        }

        /// <summary>
        /// Sets up the capture path in order: create the pipe server, launch Wireshark pointed at
        /// that pipe, block the UI thread until Wireshark connects, write the pcap file header,
        /// then run the save check. The pipe has to exist before Wireshark starts so that Wireshark
        /// can open it, and the header has to be the first thing written to it. Each stage reports
        /// its own failure and calls close_sniffer_interface.
        /// </summary>
        private void wireshark_start()
        {
            try
            {
                // A connected pipe left from an earlier session is closed before a new one with
                // the same name is created.
                if (wspipe != null)
                    if (wspipe.IsConnected)
                        close_sniffer_interface();

                // This pipe name must match the \\.\pipe\ path given in Wireshark's -i argument
                // below.
                wspipe = new NamedPipeServerStream("Teltarex_Wireshark", PipeDirection.Out);
                wireshark_pipe_status = true;
            }
            catch (Exception)
            {
                MessageBox.Show("Wireshark Interface failed. Internal Error Occured", "Wireshark Interface Error", MessageBoxButton.OK, MessageBoxImage.Error);
                wireshark_pipe_status = false;
            }

            try
            {
                wireshark_process = new System.Diagnostics.Process();

                wireshark_process.StartInfo.FileName = "wireshark.exe";

                string wireshark_temp_path = Path.Combine(Path.GetTempPath(), "Wireshark.cap");
                // Creates or truncates the temporary capture file and closes it at once, so
                // Wireshark starts writing into an empty file and the save methods can read its
                // length.
                using (File.Create(wireshark_temp_path)) { }
                // -i takes the named pipe as the capture interface, -w writes what is captured to
                // the temporary file, and -k starts capturing immediately.
                wireshark_process.StartInfo.Arguments = "-i \\\\.\\pipe\\Teltarex_Wireshark -w \"" + wireshark_temp_path + "\" -k";
                wireshark_process.StartInfo.CreateNoWindow = false;
                wireshark_process.Start();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                MessageBox.Show("Wireshark Not Installed..Set Environment Path of Wireshark or Close the Previously connected wireshark");
                close_sniffer_interface();
            }

            try
            {
                // Blocks until Wireshark opens the pipe; the window does not respond in the
                // meantime.
                wspipe.WaitForConnection();
                wireshark_bin_write = new BinaryWriter(wspipe);
                write_global_hdr();
            }
            catch (Exception)
            {
                MessageBox.Show("Wireshark Start Issue. Please retry", "Wireshark Interface Issue", MessageBoxButton.OK, MessageBoxImage.Error);
                close_sniffer_interface();
            }
            // Runs the same size check as wireshark_file_save, so the dialog appears only if the
            // temporary file already exceeds 250 bytes.
            Wireshark_File_Save();
        }

        /// <summary>
        /// Turns one sniffer data frame into a pcap record: a 16-byte header of seconds,
        /// microseconds, captured length and original length, then the payload bytes, all written
        /// into the pipe. It then reads the sniffer's 32-bit frame counter from the frame's last
        /// four bytes to update the dropped and captured counts. It runs on the serial thread, and
        /// any exception, such as one from a pipe Wireshark has closed, is swallowed so reception
        /// carries on.
        /// </summary>
        private void wireshark_write_data(byte[] sniffer_data)
        {
            double us_packet_time;
            uint captured_packet;
            byte packet_len;
            try
            {
                if (wireshark_bin_write != null)
                {
                    // Timestamps are seconds and microseconds since 1970-01-01
                    // (pcap_wireshark_old_start_time), in UTC.
                    DateTime current_time = DateTime.UtcNow;
                    TimeSpan delta_ts = current_time.Subtract(pcap_wireshark_old_start_time);
                    // Whole seconds since the base, truncated to 32 bits as the pcap seconds field
                    // holds them.
                    wireshark_bin_write.Write((UInt32)delta_ts.TotalSeconds);

                    // Fraction of the current second in microseconds: a delta of 100.25 s writes
                    // 100 above and 250000 here. The cast to UInt32 applies before the %.
                    us_packet_time = (delta_ts.TotalSeconds % 1.0) * 1000000.0;
                    wireshark_bin_write.Write((UInt32)us_packet_time % 999999);

                    // With L = sniffer_data[0], the captured length is L - 11 and the original
                    // length L - 9. Each expression is an int, so BinaryWriter writes four bytes,
                    // the width of both pcap length fields. Example: L = 30 gives 19 captured and
                    // 21 original bytes.
                    wireshark_bin_write.Write(sniffer_data[0] - 11);
                    wireshark_bin_write.Write(sniffer_data[0] - 9);
                    //Relavant Data Ignoring 2 bytes of Checksum and rssi/ED value for now 
                    //1 byte LQI related rssi, 2 bytes checksum in the payload
                    for (int k = 0; k < sniffer_data[0] - 11; k++)
                    {
                        // The payload starts at index 4, after the length byte at 0 and the bytes
                        // at 1 to 3. For L = 30 this copies indices 4 to 22, and indices 23 to 26
                        // are not written.
                        wireshark_bin_write.Write(sniffer_data[k + 4]);
                    }
                    packet_len = sniffer_data[0];
                    // The frame counter is the last four bytes, least significant first, at
                    // indices L - 3 to L. For L = 30 these are indices 27 to 30; the bytes 0x05,
                    // 0x01, 0x00, 0x00 there give 261.
                    captured_packet = sniffer_data[packet_len - 3] | (uint)(sniffer_data[packet_len - 2] << 8) | (uint)(sniffer_data[packet_len - 1] << 16) | (uint)(sniffer_data[packet_len] << 24);
                    // A counter more than one past the previous one means frames were skipped:
                    // previous 10 and current 14 add 3 to the dropped total. An equal, smaller or
                    // next counter adds nothing, and previous_captured_count follows the new value
                    // either way.
                    if ((previous_captured_count + 1) < captured_packet)
                    {
                        sniffer_missed_packet_count += captured_packet - (previous_captured_count + 1);
                        this.Dispatcher.BeginInvoke(
                                   (Action)(() =>
                                   {
                                       packets_dropped_count.Content = sniffer_missed_packet_count.ToString();
                                   }));
                    }
                    this.Dispatcher.BeginInvoke(
                            (Action)(() =>
                            {
                                packets_captured_count.Content = captured_packet.ToString();
                            }));
                    previous_captured_count = captured_packet;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Offers a save dialog for Wireshark's temporary capture file and copies it to the chosen
        /// path. A file of 250 bytes or fewer, such as one holding only the 24-byte pcap header,
        /// gets no dialog. FileInfo.Length throws if the temporary file does not exist.
        /// </summary>
        private void Wireshark_File_Save()
        {
            String path = "";
            // Empty text is written first, then replaced by copying the Wireshark temp capture
            // over the chosen path.
            //Get the File path value of Wireshark.cap in windows default Temporary folder
            string wireshark_temp_path = Path.Combine(Path.GetTempPath(), "Wireshark.cap");
            Wireshark_Sniff_Packet = new FileInfo(wireshark_temp_path);
            long filesize = Wireshark_Sniff_Packet.Length;
            SaveFileDialog saveDlg = new SaveFileDialog();

            saveDlg.RestoreDirectory = true;
            saveDlg.Title = "Do you want save Wireshark capture Packet";
            saveDlg.DefaultExt = "cap";
            // Starts in the user's Documents folder; RestoreDirectory puts the process's working
            // directory back after the dialog closes.
            saveDlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveDlg.FileName = "Wireshark";
            saveDlg.Filter = "Wireshark-libpcap (*.cap)|*.*";
            saveDlg.FilterIndex = 1;
            if (filesize > 250)
            {
                if (saveDlg.ShowDialog() == true)
                {
                    path = saveDlg.FileName;
                    File.WriteAllText(path, String.Empty);
                    File.Copy(Wireshark_Sniff_Packet.FullName, path, true);
                }
            }
        }

        /// <summary>
        /// Writes the 24-byte pcap file header that must precede every record: magic number,
        /// version 2.4, timezone correction, timestamp accuracy, snapshot length and link-layer
        /// type. BinaryWriter writes each field at the width of its C# type, so the two shorts form
        /// the 2-byte version fields and the int and uints the 4-byte ones. If the pipe has already
        /// closed, the error is reported and the interface torn down.
        /// </summary>
        private void write_global_hdr()
        {
            // The standard pcap magic number; written little-endian, it tells the reader the byte
            // order of the rest of the file and that timestamps carry microseconds.
            uint magic_num = 2712847316;
            short maj_ver = 2;
            short min_ver = 4;
            int sec_correct = 0;
            uint abs_sec = 0;
            // 65535 exceeds any captured length L - 11 a frame with a one-byte length can produce.
            uint snap_len = 65535;
            // The link-layer type field; it tells Wireshark which dissector to apply to every
            // record's payload.
            uint data_format_type = 195;

            try
            {
                wireshark_bin_write.Write(magic_num);
                wireshark_bin_write.Write(maj_ver);
                wireshark_bin_write.Write(min_ver);
                wireshark_bin_write.Write(sec_correct);
                wireshark_bin_write.Write(abs_sec);
                wireshark_bin_write.Write(snap_len);
                wireshark_bin_write.Write(data_format_type);
            }
            catch (Exception)
            {
                MessageBox.Show("Inside Write Global Address Pipe has been closed.");
                close_sniffer_interface();
            }
        }

        /// <summary>
        /// Tears down the pipe side of a capture session; killing the Wireshark process is left to
        /// the callers. Any failure, including a pipe that was never created, ends in a message box
        /// rather than an exception.
        /// </summary>
        public void close_sniffer_interface()
        {
            try
            {
                // The writer and the pipe are both torn down, so the next wireshark_start must
                // create new ones. A pipe that Wireshark never connected to has nothing to
                // disconnect, and no writer exists before the first connection.
                if (wspipe.IsConnected)
                    wspipe.Disconnect();
                wireshark_bin_write?.Close();
                wspipe.Close();
                wireshark_bin_write?.Dispose();
                wspipe.Dispose();
                wireshark_pipe_status = false;
            }
            catch (Exception error)
            {
                MessageBox.Show("Error while closing the wireshark. Error " + error.Message);
            }
        }

        private void sniffer_guide_TextChanged(object sender, TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// After a pause, Start resumes on the current channel settings and Wireshark session.
        /// Otherwise it opens a new Wireshark session when none exists, then sends channel, channel
        /// page and start in that order, so the sniffer is tuned before it begins capturing; each
        /// step shows its own message on failure.
        /// </summary>
        private void start_Click(object sender, RoutedEventArgs e)
        {
            if (sniffer_capture_state == sniffer_commands.PAUSE_CAPTURE)
            {
                send_resume_capture();
                start.IsEnabled = false;
                pause.IsEnabled = true;
                stop.IsEnabled = true;
                channel.IsEnabled = false;
                channel_page.IsEnabled = false;
                data_rate.IsEnabled = false;
            }
            else
            {
                // DISCONNECT after a fresh connect, or a cleared pipe flag after Stop or Close
                // Wireshark, both mean there is no live session to send packets to.
                if (sniffer_capture_state == sniffer_commands.DISCONNECT || wireshark_pipe_status == false)
                {
                    wireshark_start();
                }
                set_channel();
                set_channel_page();
                start_capture();
            }
        }

        /// <summary>
        /// Sends the selected channel as one byte and waits up to 300 ms for a status-1 reply,
        /// three attempts in all, about 900 ms before the message. byte.Parse covers every channel
        /// number transceiver_features lists, 0 to 26 in the table's first CHANNEL ranges.
        /// </summary>
        private bool set_channel()
        {
            byte[] sni = new byte[255];
            int retry = 3;
            // retry-- tests before decrementing, so the body runs for retry values 3, 2 and 1:
            // three attempts.
            while (retry-- != 0)
            {
                sni[0] = (byte)sniffer_commands.SET_CHANNEL;//To set Channel
                sni[1] = byte.Parse(channel.SelectedItem.ToString());
                sniffer_send_data(2, sni);

                timeout_handle.Reset();

                if (timeout_handle.WaitOne(APP_TIMEOUT_SHORT))
                {
                    return true;
                }
            }
            MessageBox.Show("Set Channel Failed: Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        /// <summary>
        /// Same three-try, 300 ms pattern as set_channel, sending the selected channel page number;
        /// page numbers up to 19 in the table fit in the byte.
        /// </summary>
        private bool set_channel_page()
        {
            byte[] sni = new byte[255];
            int retry = 3;
            while (retry-- != 0)
            {
                sni[0] = (byte)sniffer_commands.SET_CHANNEL_PAGE;
                sni[1] = byte.Parse(channel_page.SelectedItem.ToString());
                sniffer_send_data(2, sni);
                timeout_handle.Reset();
                if (timeout_handle.WaitOne(APP_TIMEOUT_SHORT))
                {
                    return true;
                }
            }
            MessageBox.Show("Set Channel Page Failed: Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        /// <summary>
        /// Sends the start command up to three times. Success needs both the signal and
        /// sniffer_capture_state equal to START_CAPTURE, which the parser sets together; the
        /// controls then switch to capture mode, with channel settings locked until Stop.
        /// </summary>
        private bool start_capture()
        {
            byte[] sni = new byte[255];
            int retry = 3;
            while (retry-- != 0)
            {
                sni[0] = (byte)sniffer_commands.START_CAPTURE;
                sniffer_send_data(1, sni);
                timeout_handle.Reset();
                if (timeout_handle.WaitOne(APP_TIMEOUT_SHORT))
                {
                    if (sniffer_capture_state == sniffer_commands.START_CAPTURE)
                    {
                        start.IsEnabled = false;
                        pause.IsEnabled = true;
                        stop.IsEnabled = true;
                        channel.IsEnabled = false;
                        channel_page.IsEnabled = false;
                        data_rate.IsEnabled = false;
                        save.IsEnabled = true;
                        teltarex_sniffer_guide.Text = "Sniffer captures the packet and send to the wireshark. Press Pause to Pause the capture, but connection will be kept alive, during the pause the packets will be dropped and will not be captured. Resume capture will be done by press start after pause, the packet capture resume with existing interface, during the pause and resume no changes are allowed on that interface. Stop capture will allow to discconect the interface and connection will be no longer available for resume or pause capture. Its similar to start the fresh connection. But still the power to the sniffer is not reset and user wants to continue with old settings, still able to continue with start button press";
                        return true;
                    }
                }
            }
            MessageBox.Show("Unable to start the packet capture, Please check the connection and settings and power try again", "Sniffer Capture Start Failed", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;

        }

        /// <summary>
        /// One attempt with the 3000 ms wait; the parser sets RESUME_CAPTURE before signalling, so
        /// the state check confirms the sniffer accepted. Start stays disabled so a second resume
        /// cannot be sent while capture runs.
        /// </summary>
        private bool send_resume_capture()
        {
            byte[] sni = new byte[255];

            sni[0] = (byte)sniffer_commands.RESUME_CAPTURE;
            sniffer_send_data(1, sni);
            timeout_handle.Reset();
            if (timeout_handle.WaitOne(APP_TIMEOUT_LONG))
            {
                if (sniffer_capture_state == sniffer_commands.RESUME_CAPTURE)
                {
                    start.IsEnabled = false;
                    pause.IsEnabled = true;
                    stop.IsEnabled = true;
                    return true;
                }
                else
                {
                    MessageBox.Show("Unable to resume the packet capture, Please check the connection and settings and power try again", "Sniffer Capture Resume Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// Stops the sniffer first, then wireshark_close asks whether to save and shuts Wireshark
        /// and the pipe; the pipe flag it clears makes the next Start open a new session.
        /// </summary>
        private void stop_Click(object sender, RoutedEventArgs e)
        {
            send_stop_capture();
            wireshark_close();
        }

        /// <summary>
        /// Pausing leaves Wireshark and the pipe open, so Start can resume into the same session
        /// and file.
        /// </summary>
        private void pause_Click(object sender, RoutedEventArgs e)
        {
            send_pause_capture();
        }

        /// <summary>
        /// One attempt with the 3000 ms wait; on a confirmed pause, Start acts as resume, Pause is
        /// disabled and Stop stays available.
        /// </summary>
        private bool send_pause_capture()
        {
            byte[] sni = new byte[255];

            sni[0] = (byte)sniffer_commands.PAUSE_CAPTURE;
            sniffer_send_data(1, sni);
            timeout_handle.Reset();
            if (timeout_handle.WaitOne(APP_TIMEOUT_LONG))
            {
                if (sniffer_capture_state == sniffer_commands.PAUSE_CAPTURE)
                {
                    start.IsEnabled = true;
                    pause.IsEnabled = false;
                    stop.IsEnabled = true;

                    return true;
                }
                else
                {
                    MessageBox.Show("Unable to pause the packet capture, Please check the connection and settings and power try again", "Sniffer Capture Pause Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        /// <summary>
        /// One attempt with the 3000 ms wait; a confirmed stop unlocks the channel controls so new
        /// settings can be chosen before the next Start. Connect_Click, stop_Click and
        /// Window_Close_handler call it before tearing down Wireshark.
        /// </summary>
        private bool send_stop_capture()
        {
            byte[] sni = new byte[255];

            sni[0] = (byte)sniffer_commands.STOP_CAPTURE;
            sniffer_send_data(1, sni);
            timeout_handle.Reset();
            if (timeout_handle.WaitOne(APP_TIMEOUT_LONG))
            {
                if (sniffer_capture_state == sniffer_commands.STOP_CAPTURE)
                {
                    start.IsEnabled = true;
                    pause.IsEnabled = false;
                    stop.IsEnabled = false;
                    save.IsEnabled = false;
                    channel.IsEnabled = true;
                    channel_page.IsEnabled = true;
                    data_rate.IsEnabled = true;
                    return true;
                }
                else
                {
                    MessageBox.Show("Unable to stop the packet capture, Please check the connection and settings and power try again", "Sniffer Capture Stop Failed", MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Connection timeout", "Please check the connection or power or settings", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
        }

        private void channel_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        /// <summary>
        /// Channel pages and data rates are parallel lists, so choosing either selects the same
        /// index in the other: picking data rate index 2 selects channel page index 2. Setting an
        /// index to its current value raises no new SelectionChanged, so the two handlers do not
        /// keep calling each other.
        /// </summary>
        private void channel_page_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            start.IsEnabled = true;
            data_rate.SelectedIndex = channel_page.SelectedIndex;
        }

        private void data_rate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            start.IsEnabled = true;
            channel_page.SelectedIndex = data_rate.SelectedIndex;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Same steps as Wireshark_File_Save: a dialog only for a temporary capture over 250 bytes,
        /// then a copy over the chosen path. wireshark_close and Connect_Wireshark_Click call this
        /// one before Wireshark is killed.
        /// </summary>
        private void wireshark_file_save()
        {
            String path = "";
            //Get the File path value of Wireshark.cap in windows default Temporary folder
            string wireshark_temp_path = Path.Combine(Path.GetTempPath(), "Wireshark.cap");
            Wireshark_Sniff_Packet = new FileInfo(wireshark_temp_path);
            long filesize = Wireshark_Sniff_Packet.Length;
            SaveFileDialog saveDlg = new SaveFileDialog();

            saveDlg.RestoreDirectory = true;
            saveDlg.Title = "Do you want save Wireshark capture Packet";
            saveDlg.DefaultExt = "cap";
            saveDlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveDlg.FileName = "Wireshark";
            saveDlg.Filter = "Wireshark-libpcap (*.cap)|*.*";
            saveDlg.FilterIndex = 1;
            if (filesize > 250)
            {
                if (saveDlg.ShowDialog() == true)
                {
                    path = saveDlg.FileName;
                    // Truncates the destination first; the overwrite-enabled copy then replaces it
                    // with the temporary capture.
                    File.WriteAllText(path, String.Empty);
                    File.Copy(Wireshark_Sniff_Packet.FullName, path, true);
                }
            }
        }

        /// <summary>
        /// Stops a running or resumed capture and closes Wireshark when the window goes away; a
        /// paused capture is left to the port close that follows.
        /// </summary>
        private void Window_Close_handler()
        {
            if (sniffer_capture_state == sniffer_commands.START_CAPTURE || sniffer_capture_state == sniffer_commands.RESUME_CAPTURE)
            {
                send_stop_capture();
                wireshark_close();
            }
        }

        /// <summary>
        /// Runs after the window has closed: first a running capture is stopped, then an open port
        /// is closed, which also disposes it.
        /// </summary>
        private void MainWindow_Closing(object sender, System.EventArgs e)
        {
            if (sniffer_capture_state == sniffer_commands.START_CAPTURE || sniffer_capture_state == sniffer_commands.RESUME_CAPTURE)
            {
                Window_Close_handler();
            }
            if (serial_port_state.COM_OPEN == com_port_status)
            {
                serial_port_handler(serial_port_state.COM_CLOSE);
            }
        }

        /// <summary>
        /// Ends a Wireshark session at most once: the flag is cleared before anything else, so a
        /// second call does nothing. If Wireshark is still running the user may save the temporary
        /// capture, then the pipe is closed and the process killed; if Wireshark was already closed
        /// by the user, only the pipe is torn down.
        /// </summary>
        private void wireshark_close()
        {
            if (wireshark_pipe_status == true)
            {
                wireshark_pipe_status = false;
                if (!wireshark_process.HasExited)
                {
                    // MessageBoxOptions.ServiceNotification shows the box on the active desktop,
                    // with Yes as the default button.
                    MessageBoxResult saveDlg = MessageBox.Show("Do you want to save the captured data?", "Save the Wireshark sniffer data", MessageBoxButton.YesNo, MessageBoxImage.Information, MessageBoxResult.Yes, MessageBoxOptions.ServiceNotification);
                    if (saveDlg == MessageBoxResult.Yes)
                    {
                        wireshark_file_save();
                    }
                    close_sniffer_interface();
                    wireshark_process.Kill();
                    wireshark_process.Close();
                }
                else
                {
                    MessageBox.Show("Wireshark is closed manually. It is not possible to save captured the data", "Sniffer captured data lost", MessageBoxButton.OK, MessageBoxImage.Information);
                    close_sniffer_interface();
                }
            }
        }

        /// <summary>
        /// Applies the chosen rate to the current port object. The box is disabled while connected,
        /// so this normally acts on a closed port, and COM_UPDATE reads the same selection when it
        /// builds the next one.
        /// </summary>
        private void baudrate_selection(object sender, SelectionChangedEventArgs e)
        {
            if (com_port != null)
                com_port.BaudRate = baudRates[baudrate.SelectedIndex];
        }

        /// <summary>
        /// Opens the about box with Show, not ShowDialog, so the main window stays usable while it
        /// is open.
        /// </summary>
        private void about_Click(object sender, RoutedEventArgs e)
        {
            AboutBox AboutDlg = new AboutBox();
            AboutDlg.Show();
        }

        /// <summary>
        /// Opens Explorer on the firmware folder beside the running executable;
        /// Path.GetDirectoryName of the assembly location gives that directory.
        /// </summary>
        private void Open_Firmware_Click(object sender, RoutedEventArgs e)
        {
            string firmware_location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            firmware_location = Path.Combine(firmware_location, "Teltarex Wireshark Sniffer Firmware");
            Process.Start("explorer", firmware_location);
        }
    }
}
