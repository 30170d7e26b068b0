// The page side of the monitor's integration messages for the vendor's cameras (ECALMessageTracker is the other side),
// on the vendor's client integration kit: introduces itself with the client ID the monitor sets, reports its state,
// and carries out the audio commands the monitor sends, answering each by its correlation ID.
(function (global) {
    'use strict';

    var instance = null;

    function AxisImplementation() {
        this._clientID = '';
        this._session = null;
        this._sessionID = null;
        this._nextID = 1;
    }

    AxisImplementation.GetInstance = function () {
        if (instance === null) {
            instance = new AxisImplementation();
        }
        return instance;
    };

    // Called by the monitor once the page has loaded; starts the handshake.
    AxisImplementation.prototype.setClientID = function (clientID) {
        this._clientID = clientID;
        this._session = global.EmbeddableClientIntegrationKit.createSession(clientID);
        this._sessionID = null;
        this._send({ type: 'epic.initialize', allowLocalVideo: false });
    };

    AxisImplementation.prototype.handleMessage = function (message) {
        switch ((message.type || '').toLowerCase()) {
            case 'epic.initialize_response':
                this._sessionID = message.sessionID;
                this._sendState();
                break;
            case 'epic.command':
                this._command(message);
                break;
            default:
                break;
        }
    };

    AxisImplementation.prototype._command = function (message) {
        var self = this;
        var property;
        var done;
        switch (message.command) {
            case 'SET_AUDIO_INPUT_STATE':
                property = 'AUDIO_INPUT_STATE';
                done = this._session.setAudioInputMuted(message.data === 'MUTED');
                break;
            case 'SET_AUDIO_OUTPUT_STATE':
                property = 'AUDIO_OUTPUT_STATE';
                done = this._session.setAudioOutputMuted(message.data === 'MUTED');
                break;
            case 'SET_AUDIO_OUTPUT_VOLUME':
                property = 'AUDIO_OUTPUT_VOLUME';
                done = this._session.setAudioOutputVolume(parseInt(message.data, 10));
                break;
            default:
                this._send({ type: 'epic.command_error_response', correlationId: message.correlationId, property: message.command,
                    detailedErrorMessage: 'Unknown command ' + message.command });
                return;
        }
        done.then(function () {
            self._send({ type: 'epic.command_response', correlationId: message.correlationId, property: property, value: message.data });
        }, function (error) {
            self._send({ type: 'epic.command_error_response', correlationId: message.correlationId, property: property,
                detailedErrorMessage: String(error && error.message || error) });
        });
    };

    AxisImplementation.prototype._sendState = function () {
        this._send({
            type: 'epic.current_state_update',
            integrationState: 'INTEGRATED',
            data: [
                { property: 'AUDIO_INPUT_STATE', value: this._session.audioInputMuted ? 'MUTED' : 'UNMUTED' },
                { property: 'AUDIO_OUTPUT_STATE', value: this._session.audioOutputMuted ? 'MUTED' : 'UNMUTED' },
                { property: 'AUDIO_OUTPUT_VOLUME', value: String(this._session.audioOutputVolume) }
            ]
        });
    };

    AxisImplementation.prototype._send = function (message) {
        message.clientID = this._clientID;
        if (!message.correlationId) {
            message.correlationId = 'axis-' + (this._nextID++);
        }
        global.EpicMonitorWebView.GetInstance().postMessage(message);
    };

    global.AxisImplementation = AxisImplementation;
})(window);
