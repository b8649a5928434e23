namespace GallaDor
{
    /// <summary>
    /// States that serial_port_handler acts on.
    /// </summary>
    public enum serial_port_state
    {
        COM_SCAN,
        COM_OPEN,
        COM_CLOSE,
        COM_ERROR,
        COM_UPDATE
    }

    /// <summary>
    /// Receive states of Serial_Protocol_Parser: 0x01, length, data, 0x04.
    /// </summary>
    public enum serial_rxd_state
    {
        SOT,
        LEN,
        DATA,
        EOT
    }

    /// <summary>
    /// Board byte from GET_SNIFFER_BOARD_INFO, an index into board_names.
    /// </summary>
    public enum board_type : byte
    {
        Invalid_Board1 = 0
    }

    /// <summary>
    /// Command byte of a frame between host and sniffer. DISCONNECT is a capture state and is
    /// never sent.
    /// </summary>
    public enum sniffer_commands : byte
    {
        DISCONNECT,
        SET_CHANNEL,
        SET_CHANNEL_PAGE,
        GET_SNIFFER_FIRMWARE_VER,
        GET_SNIFFER_BOARD_INFO,
        START_CAPTURE,
        STOP_CAPTURE,
        PAUSE_CAPTURE,
        RESUME_CAPTURE,
        GET_SNIFFER_ALIVE_STATUS,
        SNIFFER_CAPTURE_DATA,
        UPDATE_SNIFFER_FIRMWARE,
        GET_FW_RADIO,
        GET_RADIO_TYPE
    }
}
