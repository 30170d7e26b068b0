// Plain stand-in for the camera vendor's embeddable client integration kit (a UMD module), which can't be had here:
// a session per client ID that keeps the audio settings it is given. No camera is reached and nothing is rendered.
(function (root, factory) {
    if (typeof define === 'function' && define.amd) {
        define([], factory);
    } else if (typeof module === 'object' && module.exports) {
        module.exports = factory();
    } else {
        root.EmbeddableClientIntegrationKit = factory();
    }
})(this, function () {
    'use strict';

    function Session(clientID) {
        this.clientID = clientID;
        this.audioInputMuted = true;
        this.audioOutputMuted = true;
        this.audioOutputVolume = 100;
    }

    Session.prototype.setAudioInputMuted = function (muted) {
        this.audioInputMuted = muted;
        return Promise.resolve(muted);
    };

    Session.prototype.setAudioOutputMuted = function (muted) {
        this.audioOutputMuted = muted;
        return Promise.resolve(muted);
    };

    Session.prototype.setAudioOutputVolume = function (volume) {
        if (isNaN(volume) || volume < 0 || volume > 100) {
            return Promise.reject(new Error('Volume must be 0 to 100.'));
        }
        this.audioOutputVolume = volume;
        return Promise.resolve(volume);
    };

    return {
        createSession: function (clientID) {
            return new Session(clientID);
        }
    };
});
